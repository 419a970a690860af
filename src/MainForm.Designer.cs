namespace PSW_TestMode_Writing
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private const int SLD_POINT = 0;
        private const int SLD_OUTP = 1;
        private const int SLD_TIME = 2;
        private const int SLD_VOLT = 3;
        private const int SLD_CURR = 4;
        private const int SLD_OVP = 5;
        private const int SLD_OCP = 6;
        private const int SLD_BLEEDER = 7;
        private const int SLD_IV_M = 8;
        private const int SLD_VSR_U = 9;
        private const int SLD_VSR_D = 10;
        private const int SLD_ISR_U = 11;
        private const int SLD_ISR_D = 12;

        private const int OPT_CODE_NONE = 15;
        private const int OPT_CODE_LOG = 16;
        private const int OPT_CODE_LOG_0 = 17;
        private const int OPT_CODE_LOG_1 = 19;
        private const int OPT_CODE_UVP = 32;
        private const int OPT_CODE_UVP_S = 46;
        private const int OPT_CODE_CAP = 48;
        private const int OPT_CODE_CAP_M = 50;
        private const int OPT_CODE_CAP_C = 62;

        private const int DROW_PEN_VOLT = 14;
        private const int DROW_PEN_CURR = 1;
        private const int DROW_PEN_OVP = 2;
        private const int DROW_PEN_OCP = 2;
        private const int DROW_PEN_OUTP = 0;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StepList_dgv = new System.Windows.Forms.DataGridView();
            this.Read_PswMemory_bt = new System.Windows.Forms.Button();
            this.Interface_gb = new System.Windows.Forms.GroupBox();
            this.Connect_Usb_rd = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SelectMemory_01_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_02_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_04_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_03_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_06_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_05_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_08_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_07_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_10_rd = new System.Windows.Forms.RadioButton();
            this.SelectMemory_09_rd = new System.Windows.Forms.RadioButton();
            this.PswMemory_dgv = new System.Windows.Forms.DataGridView();
            this.Cycle_Start_nud = new System.Windows.Forms.NumericUpDown();
            this.Cycle_End_nud = new System.Windows.Forms.NumericUpDown();
            this.CondCycle_nud = new System.Windows.Forms.NumericUpDown();
            this.CondPI_rd = new System.Windows.Forms.RadioButton();
            this.CondVI_rd = new System.Windows.Forms.RadioButton();
            this.CondVP_rd = new System.Windows.Forms.RadioButton();
            this.StepData_On_rd = new System.Windows.Forms.RadioButton();
            this.StepData_Off_rd = new System.Windows.Forms.RadioButton();
            this.EditFileName_txt = new System.Windows.Forms.TextBox();
            this.FileLoad_bt = new System.Windows.Forms.Button();
            this.FileSave_bt = new System.Windows.Forms.Button();
            this.StepData_OnOff_lbl = new System.Windows.Forms.Label();
            this.StepData_OnOff_gb = new System.Windows.Forms.GroupBox();
            this.ConditionCycle_lbl = new System.Windows.Forms.Label();
            this.CondMemo_lbl = new System.Windows.Forms.Label();
            this.CondMemo_txt = new System.Windows.Forms.TextBox();
            this.ConditionEdit_gb = new System.Windows.Forms.GroupBox();
            this.FileNameTop_lbl = new System.Windows.Forms.Label();
            this.Write_PswMemory_bt = new System.Windows.Forms.Button();
            this.EditStep_Ins_bt = new System.Windows.Forms.Button();
            this.EditStep_Del_bt = new System.Windows.Forms.Button();
            this.Erase_PswMemory_bt = new System.Windows.Forms.Button();
            this.SelectMemoryEdit_gb = new System.Windows.Forms.GroupBox();
            this.RowEdit_gb = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.EndApplication_bt = new System.Windows.Forms.Button();
            this.StepData_Time_gb = new System.Windows.Forms.GroupBox();
            this.StepData_Time_txt = new System.Windows.Forms.TextBox();
            this.StepData_Time_lbl = new System.Windows.Forms.Label();
            this.StepData_Value_gb = new System.Windows.Forms.GroupBox();
            this.StepData_Value_lbl = new System.Windows.Forms.Label();
            this.StepData_Value_cmb = new System.Windows.Forms.ComboBox();
            this.StepData_Value_txt = new System.Windows.Forms.TextBox();
            this.StepData_IvMode_gb = new System.Windows.Forms.GroupBox();
            this.StepData_IvMode_lbl = new System.Windows.Forms.Label();
            this.StepData_IvMode_cmb = new System.Windows.Forms.ComboBox();
            this.PswMemAccess_gb = new System.Windows.Forms.GroupBox();
            this.StepData_None_rd = new System.Windows.Forms.RadioButton();
            this.EditFolderName_bt = new System.Windows.Forms.Button();
            this.EditFolerName_txt = new System.Windows.Forms.TextBox();
            this.MemoryStatus_lbl = new System.Windows.Forms.Label();
            this.Connect_Lan_rd = new System.Windows.Forms.RadioButton();
            this.Lan_gb = new System.Windows.Forms.GroupBox();
            this.IpAddr_3_nud = new System.Windows.Forms.NumericUpDown();
            this.IpAddr_2_nud = new System.Windows.Forms.NumericUpDown();
            this.IpAddr_1_nud = new System.Windows.Forms.NumericUpDown();
            this.IpAddr_0_nud = new System.Windows.Forms.NumericUpDown();
            this.AddressLan_lbl = new System.Windows.Forms.Label();
            this.Usb_gb = new System.Windows.Forms.GroupBox();
            this.ComPort_lst = new System.Windows.Forms.ListBox();
            this.ComPortSearch_bt = new System.Windows.Forms.Button();
            this.PortNoLan_lbl = new System.Windows.Forms.Label();
            this.SocketNo_lbl = new System.Windows.Forms.Label();
            this.Close_bt = new System.Windows.Forms.Button();
            this.Open_bt = new System.Windows.Forms.Button();
            this.PswIfCon_gb = new System.Windows.Forms.GroupBox();
            this.PswSpec_dgv = new System.Windows.Forms.DataGridView();
            this.ComPortCon_lbl = new System.Windows.Forms.Label();
            this.Lan_ReciveData_lbl = new System.Windows.Forms.Label();
            this.DebugPanel_gb = new System.Windows.Forms.GroupBox();
            this.Lan_ReciveData_lst = new System.Windows.Forms.ListBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComDebug_lst = new System.Windows.Forms.ListBox();
            this.Debug_chk = new System.Windows.Forms.CheckBox();
            this.UnitName_lbl = new System.Windows.Forms.Label();
            this.UnitNameTop_lbl = new System.Windows.Forms.Label();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TestControl_gb = new System.Windows.Forms.GroupBox();
            this.DirectReadWrite_gb = new System.Windows.Forms.GroupBox();
            this.MemoPriorityDisp_chk = new System.Windows.Forms.CheckBox();
            this.MemoLock_chk = new System.Windows.Forms.CheckBox();
            this.Cont_TestOff_bt = new System.Windows.Forms.Button();
            this.SelectTest_10_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_09_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_08_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_07_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_06_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_05_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_04_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_03_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_02_rd = new System.Windows.Forms.RadioButton();
            this.SelectTest_01_rd = new System.Windows.Forms.RadioButton();
            this.Cont_TestOn_bt = new System.Windows.Forms.Button();
            this.Cont_Cls_bt = new System.Windows.Forms.Button();
            this.t0xxCsvFile_gb = new System.Windows.Forms.GroupBox();
            this.t0xxCsvFile_bt = new System.Windows.Forms.Button();
            this.t0xxCsvFile_lbl = new System.Windows.Forms.Label();
            this.DirectWrite_lbl = new System.Windows.Forms.Label();
            this.DirectRead_bt = new System.Windows.Forms.Button();
            this.ConnectTbl_lst = new System.Windows.Forms.ListBox();
            this.Set_AddrList_bt = new System.Windows.Forms.Button();
            this.IpAddr_Del_bt = new System.Windows.Forms.Button();
            this.PswIfSpec_lbl = new System.Windows.Forms.Label();
            this.UnitVer_no_lbl = new System.Windows.Forms.Label();
            this.UnitSerial_no_lbl = new System.Windows.Forms.Label();
            this.PswIfVer_lbl = new System.Windows.Forms.Label();
            this.PswIfSer_lbl = new System.Windows.Forms.Label();
            this.t0xxFolerName_txt = new System.Windows.Forms.TextBox();
            this.ConFolder_gb = new System.Windows.Forms.GroupBox();
            this.t0xxFolerName_rd = new System.Windows.Forms.RadioButton();
            this.EditFolerName_rd = new System.Windows.Forms.RadioButton();
            this.CommSend_cmb = new System.Windows.Forms.ComboBox();
            this.Cont_OutputOn_bt = new System.Windows.Forms.Button();
            this.CommSend_bt = new System.Windows.Forms.Button();
            this.Cont_OutputOff_bt = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.Cont_MeasWatt_bt = new System.Windows.Forms.Button();
            this.Cont_MeasCurr_bt = new System.Windows.Forms.Button();
            this.Cont_MeasVolt_bt = new System.Windows.Forms.Button();
            this.Message_lst = new System.Windows.Forms.ListBox();
            this.Cont_SetCurr_bt = new System.Windows.Forms.Button();
            this.Cont_SetCurr_txt = new System.Windows.Forms.TextBox();
            this.Cont_SetVolt_bt = new System.Windows.Forms.Button();
            this.Cont_SetVolt_txt = new System.Windows.Forms.TextBox();
            this.Cont_Error_bt = new System.Windows.Forms.Button();
            this.RunTestNumber_gb = new System.Windows.Forms.GroupBox();
            this.Update_PswMemory_bt = new System.Windows.Forms.Button();
            this.AllClear_PswMemory_bt = new System.Windows.Forms.Button();
            this.OpenDebug_bt = new System.Windows.Forms.Button();
            this.GraphView_pbx = new System.Windows.Forms.PictureBox();
            this.Graph_Preview_gb = new System.Windows.Forms.GroupBox();
            this.Graph_Ovp_lbl = new System.Windows.Forms.Label();
            this.Graph_Update_bt = new System.Windows.Forms.Button();
            this.Graph_Time_rd = new System.Windows.Forms.RadioButton();
            this.Graph_Step_rd = new System.Windows.Forms.RadioButton();
            this.Graph_Curr_txt = new System.Windows.Forms.Label();
            this.Graph_Volt_txt = new System.Windows.Forms.Label();
            this.Graph_Curr_lbl = new System.Windows.Forms.Label();
            this.Graph_Ocp_lbl = new System.Windows.Forms.Label();
            this.Graph_Volt_lbl = new System.Windows.Forms.Label();
            this.Graph_Step_txt = new System.Windows.Forms.Label();
            this.Graph_Step_lbl = new System.Windows.Forms.Label();
            this.Graph_Time_txt = new System.Windows.Forms.Label();
            this.Graph_Time_lbl = new System.Windows.Forms.Label();
            this.Graph_Ovp_txt = new System.Windows.Forms.Label();
            this.Graph_Ocp_txt = new System.Windows.Forms.Label();
            this.Graph_Unit_lbl = new System.Windows.Forms.Label();
            this.Graph_Sec_txt = new System.Windows.Forms.Label();
            this.Graph_End_txt = new System.Windows.Forms.Label();
            this.Graph_Start_txt = new System.Windows.Forms.Label();
            this.Graph_End_lbl = new System.Windows.Forms.Label();
            this.Graph_Start_lbl = new System.Windows.Forms.Label();
            this.Graph_Execution_chk = new System.Windows.Forms.CheckBox();
            this.Edit_Check_bt = new System.Windows.Forms.Button();
            this.EditStep_Default_bt = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.StepDataErrorMsg_txt = new System.Windows.Forms.TextBox();
            this.StepDataErrorMsg_lbl = new System.Windows.Forms.Label();
            this.Cycle_End_bt = new System.Windows.Forms.Button();
            this.VersionName_lbl = new System.Windows.Forms.Label();
            this.VersionNumber_lbl = new System.Windows.Forms.Label();
            this.Graph_C100p_lbl = new System.Windows.Forms.Label();
            this.Graph_V100p_lbl = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.LanguageSelect_cmb = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.Debug_ContOn_bt = new System.Windows.Forms.Button();
            this.DebugListSet_bt = new System.Windows.Forms.Button();
            this.DebugData_txt = new System.Windows.Forms.TextBox();
            this.Debug_ManualDataSet_bt = new System.Windows.Forms.Button();
            this.ConnectTbl_lbl = new System.Windows.Forms.Label();
            this.ConnectTblHead_txt = new System.Windows.Forms.Label();
            this.Cont_DeleteResult_bt = new System.Windows.Forms.Button();
            this.Debug_ManualDataNoSet_bt = new System.Windows.Forms.Button();
            this.Cont_Q_TestRun_bt = new System.Windows.Forms.Button();
            this.Cont_Q_TestMode_bt = new System.Windows.Forms.Button();
            this.ConditionDisp_gb = new System.Windows.Forms.GroupBox();
            this.ExecutionRange_gb = new System.Windows.Forms.GroupBox();
            this.Execute_StartMsg_lbl = new System.Windows.Forms.Label();
            this.Graph_Cycle_chk = new System.Windows.Forms.CheckBox();
            this.Cycle_Start_bt = new System.Windows.Forms.Button();
            this.StepData_Point_cmb = new System.Windows.Forms.ComboBox();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StepData_Point_gb = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.StepData_Point_txt = new System.Windows.Forms.TextBox();
            this.Execute_EndMsg_lbl = new System.Windows.Forms.Label();
            this.Execute_Start_lbl = new System.Windows.Forms.Label();
            this.Execute_End_lbl = new System.Windows.Forms.Label();
            this.Cont_TestOn_pgb = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.StepList_dgv)).BeginInit();
            this.Interface_gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PswMemory_dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_Start_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_End_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CondCycle_nud)).BeginInit();
            this.StepData_OnOff_gb.SuspendLayout();
            this.ConditionEdit_gb.SuspendLayout();
            this.SelectMemoryEdit_gb.SuspendLayout();
            this.RowEdit_gb.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.StepData_Time_gb.SuspendLayout();
            this.StepData_Value_gb.SuspendLayout();
            this.StepData_IvMode_gb.SuspendLayout();
            this.PswMemAccess_gb.SuspendLayout();
            this.Lan_gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_3_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_2_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_1_nud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_0_nud)).BeginInit();
            this.Usb_gb.SuspendLayout();
            this.PswIfCon_gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PswSpec_dgv)).BeginInit();
            this.DebugPanel_gb.SuspendLayout();
            this.TestControl_gb.SuspendLayout();
            this.DirectReadWrite_gb.SuspendLayout();
            this.t0xxCsvFile_gb.SuspendLayout();
            this.ConFolder_gb.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.RunTestNumber_gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphView_pbx)).BeginInit();
            this.Graph_Preview_gb.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.ConditionDisp_gb.SuspendLayout();
            this.ExecutionRange_gb.SuspendLayout();
            this.StepData_Point_gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 60);
            // 
            // UnitNameTop_lbl
            // 
            this.UnitNameTop_lbl.Location = new System.Drawing.Point(140, 12);
            this.UnitNameTop_lbl.Name = "UnitNameTop_lbl";
            this.UnitNameTop_lbl.Size = new System.Drawing.Size(80, 15);
            this.UnitNameTop_lbl.Text = "";
            // 
            // UnitName_lbl
            // 
            this.UnitName_lbl.Location = new System.Drawing.Point(225, 12);
            this.UnitName_lbl.Name = "UnitName_lbl";
            this.UnitName_lbl.Size = new System.Drawing.Size(200, 15);
            this.UnitName_lbl.Text = "";
            // 
            // FileNameTop_lbl
            // 
            this.FileNameTop_lbl.Location = new System.Drawing.Point(140, 42);
            this.FileNameTop_lbl.Name = "FileNameTop_lbl";
            this.FileNameTop_lbl.Size = new System.Drawing.Size(80, 15);
            this.FileNameTop_lbl.Text = "";
            // 
            // EditFileName_txt
            // 
            this.EditFileName_txt.AllowDrop = true;
            this.EditFileName_txt.Location = new System.Drawing.Point(225, 39);
            this.EditFileName_txt.Name = "EditFileName_txt";
            this.EditFileName_txt.Size = new System.Drawing.Size(250, 19);
            this.EditFileName_txt.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterAllEffect);
            this.EditFileName_txt.DragDrop += new System.Windows.Forms.DragEventHandler(this.EditFileName_txt_DragDrop);
            // 
            // FileLoad_bt
            // 
            this.FileLoad_bt.Location = new System.Drawing.Point(485, 35);
            this.FileLoad_bt.Name = "FileLoad_bt";
            this.FileLoad_bt.Size = new System.Drawing.Size(75, 27);
            this.FileLoad_bt.Text = "";
            this.FileLoad_bt.Click += new System.EventHandler(this.FileLoad_bt_Click);
            // 
            // FileSave_bt
            // 
            this.FileSave_bt.Location = new System.Drawing.Point(565, 35);
            this.FileSave_bt.Name = "FileSave_bt";
            this.FileSave_bt.Size = new System.Drawing.Size(75, 27);
            this.FileSave_bt.Text = "";
            this.FileSave_bt.Click += new System.EventHandler(this.FileSave_bt_Click);
            // 
            // ConFolder_gb
            // 
            this.ConFolder_gb.Controls.Add(this.EditFolerName_rd);
            this.ConFolder_gb.Controls.Add(this.t0xxFolerName_rd);
            this.ConFolder_gb.Controls.Add(this.EditFolerName_txt);
            this.ConFolder_gb.Controls.Add(this.t0xxFolerName_txt);
            this.ConFolder_gb.Controls.Add(this.EditFolderName_bt);
            this.ConFolder_gb.Location = new System.Drawing.Point(650, 2);
            this.ConFolder_gb.Name = "ConFolder_gb";
            this.ConFolder_gb.Size = new System.Drawing.Size(345, 68);
            this.ConFolder_gb.Text = "";
            // 
            // EditFolerName_rd
            // 
            this.EditFolerName_rd.Checked = true;
            this.EditFolerName_rd.Location = new System.Drawing.Point(8, 18);
            this.EditFolerName_rd.Name = "EditFolerName_rd";
            this.EditFolerName_rd.Size = new System.Drawing.Size(60, 18);
            this.EditFolerName_rd.Text = "";
            this.EditFolerName_rd.CheckedChanged += new System.EventHandler(this.SelectIfMode_rd_CheckedChanged);
            // 
            // t0xxFolerName_rd
            // 
            this.t0xxFolerName_rd.Location = new System.Drawing.Point(8, 42);
            this.t0xxFolerName_rd.Name = "t0xxFolerName_rd";
            this.t0xxFolerName_rd.Size = new System.Drawing.Size(60, 18);
            this.t0xxFolerName_rd.Text = "t0xx";
            this.t0xxFolerName_rd.CheckedChanged += new System.EventHandler(this.SelectIfMode_rd_CheckedChanged);
            // 
            // EditFolerName_txt
            // 
            this.EditFolerName_txt.Location = new System.Drawing.Point(72, 28);
            this.EditFolerName_txt.Name = "EditFolerName_txt";
            this.EditFolerName_txt.Size = new System.Drawing.Size(190, 19);
            this.EditFolerName_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditFolerName_txt_KeyPress);
            // 
            // t0xxFolerName_txt
            // 
            this.t0xxFolerName_txt.Location = new System.Drawing.Point(72, 28);
            this.t0xxFolerName_txt.Name = "t0xxFolerName_txt";
            this.t0xxFolerName_txt.Size = new System.Drawing.Size(190, 19);
            // 
            // EditFolderName_bt
            // 
            this.EditFolderName_bt.Location = new System.Drawing.Point(268, 24);
            this.EditFolderName_bt.Name = "EditFolderName_bt";
            this.EditFolderName_bt.Size = new System.Drawing.Size(68, 27);
            this.EditFolderName_bt.Text = "";
            this.EditFolderName_bt.Click += new System.EventHandler(this.EditFolderName_bt_Click);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 696);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 15);
            this.label26.Text = "Language";
            // 
            // LanguageSelect_cmb
            // 
            this.LanguageSelect_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageSelect_cmb.Items.AddRange(new object[] {
            "日本語",
            "English"});
            this.LanguageSelect_cmb.Location = new System.Drawing.Point(75, 692);
            this.LanguageSelect_cmb.Name = "LanguageSelect_cmb";
            this.LanguageSelect_cmb.Size = new System.Drawing.Size(100, 20);
            this.LanguageSelect_cmb.TextChanged += new System.EventHandler(this.LanguageSelect_cmb_TextChanged);
            this.LanguageSelect_cmb.SelectedIndexChanged += new System.EventHandler(this.LanguageSelect_cmb_TextChanged);
            // 
            // VersionName_lbl
            // 
            this.VersionName_lbl.Location = new System.Drawing.Point(200, 696);
            this.VersionName_lbl.Name = "VersionName_lbl";
            this.VersionName_lbl.Size = new System.Drawing.Size(50, 15);
            this.VersionName_lbl.Text = "Version";
            this.VersionName_lbl.MouseEnter += new System.EventHandler(this.VersionName_lbl_MouseEnter);
            this.VersionName_lbl.MouseLeave += new System.EventHandler(this.VersionName_lbl_MouseLeave);
            // 
            // VersionNumber_lbl
            // 
            this.VersionNumber_lbl.Location = new System.Drawing.Point(255, 696);
            this.VersionNumber_lbl.Name = "VersionNumber_lbl";
            this.VersionNumber_lbl.Size = new System.Drawing.Size(80, 15);
            this.VersionNumber_lbl.Text = "1.0.0";
            this.VersionNumber_lbl.Visible = false;
            // 
            // Debug_chk
            // 
            this.Debug_chk.Location = new System.Drawing.Point(350, 694);
            this.Debug_chk.Name = "Debug_chk";
            this.Debug_chk.Size = new System.Drawing.Size(70, 18);
            this.Debug_chk.Text = "Debug";
            this.Debug_chk.Visible = false;
            this.Debug_chk.CheckedChanged += new System.EventHandler(this.Debug_chk_CheckedChanged);
            // 
            // EndApplication_bt
            // 
            this.EndApplication_bt.Location = new System.Drawing.Point(900, 688);
            this.EndApplication_bt.Name = "EndApplication_bt";
            this.EndApplication_bt.Size = new System.Drawing.Size(90, 27);
            this.EndApplication_bt.Text = "End";
            this.EndApplication_bt.Click += new System.EventHandler(this.EndApplication_bt_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(5, 75);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(990, 610);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Interface_gb);
            this.tabPage1.Controls.Add(this.Usb_gb);
            this.tabPage1.Controls.Add(this.Lan_gb);
            this.tabPage1.Controls.Add(this.ConnectTbl_lbl);
            this.tabPage1.Controls.Add(this.ConnectTblHead_txt);
            this.tabPage1.Controls.Add(this.ConnectTbl_lst);
            this.tabPage1.Controls.Add(this.Set_AddrList_bt);
            this.tabPage1.Controls.Add(this.IpAddr_Del_bt);
            this.tabPage1.Controls.Add(this.Open_bt);
            this.tabPage1.Controls.Add(this.Close_bt);
            this.tabPage1.Controls.Add(this.PswIfCon_gb);
            this.tabPage1.Controls.Add(this.DebugPanel_gb);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(982, 584);
            this.tabPage1.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.StepList_dgv);
            this.tabPage2.Controls.Add(this.ConditionEdit_gb);
            this.tabPage2.Controls.Add(this.ExecutionRange_gb);
            this.tabPage2.Controls.Add(this.ConditionDisp_gb);
            this.tabPage2.Controls.Add(this.RowEdit_gb);
            this.tabPage2.Controls.Add(this.StepData_Point_gb);
            this.tabPage2.Controls.Add(this.StepData_OnOff_gb);
            this.tabPage2.Controls.Add(this.StepData_Time_gb);
            this.tabPage2.Controls.Add(this.StepData_Value_gb);
            this.tabPage2.Controls.Add(this.StepData_IvMode_gb);
            this.tabPage2.Controls.Add(this.Edit_Check_bt);
            this.tabPage2.Controls.Add(this.CondMemo_txt);
            this.tabPage2.Controls.Add(this.CondMemo_lbl);
            this.tabPage2.Controls.Add(this.MemoLock_chk);
            this.tabPage2.Controls.Add(this.MemoPriorityDisp_chk);
            this.tabPage2.Controls.Add(this.DirectReadWrite_gb);
            this.tabPage2.Controls.Add(this.t0xxCsvFile_gb);
            this.tabPage2.Controls.Add(this.PswMemAccess_gb);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(982, 584);
            this.tabPage2.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.Graph_Preview_gb);
            this.tabPage3.Controls.Add(this.GraphView_pbx);
            this.tabPage3.Controls.Add(this.Graph_Volt_lbl);
            this.tabPage3.Controls.Add(this.Graph_Volt_txt);
            this.tabPage3.Controls.Add(this.Graph_V100p_lbl);
            this.tabPage3.Controls.Add(this.Graph_Curr_lbl);
            this.tabPage3.Controls.Add(this.Graph_Curr_txt);
            this.tabPage3.Controls.Add(this.Graph_C100p_lbl);
            this.tabPage3.Controls.Add(this.Graph_Ovp_lbl);
            this.tabPage3.Controls.Add(this.Graph_Ovp_txt);
            this.tabPage3.Controls.Add(this.Graph_Ocp_lbl);
            this.tabPage3.Controls.Add(this.Graph_Ocp_txt);
            this.tabPage3.Controls.Add(this.Graph_Start_lbl);
            this.tabPage3.Controls.Add(this.Graph_Start_txt);
            this.tabPage3.Controls.Add(this.Graph_End_lbl);
            this.tabPage3.Controls.Add(this.Graph_End_txt);
            this.tabPage3.Controls.Add(this.Graph_Step_lbl);
            this.tabPage3.Controls.Add(this.Graph_Step_txt);
            this.tabPage3.Controls.Add(this.Graph_Time_lbl);
            this.tabPage3.Controls.Add(this.Graph_Time_txt);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.Graph_Sec_txt);
            this.tabPage3.Controls.Add(this.Graph_Unit_lbl);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(982, 584);
            this.tabPage3.Text = "";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.StepDataErrorMsg_lbl);
            this.tabPage5.Controls.Add(this.StepDataErrorMsg_txt);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(982, 584);
            this.tabPage5.Text = "";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.TestControl_gb);
            this.tabPage4.Controls.Add(this.Message_lst);
            this.tabPage4.Controls.Add(this.Cont_DeleteResult_bt);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(982, 584);
            this.tabPage4.Text = "";
            // 
            // Interface_gb
            // 
            this.Interface_gb.Controls.Add(this.Connect_Usb_rd);
            this.Interface_gb.Controls.Add(this.Connect_Lan_rd);
            this.Interface_gb.Location = new System.Drawing.Point(8, 8);
            this.Interface_gb.Name = "Interface_gb";
            this.Interface_gb.Size = new System.Drawing.Size(300, 48);
            this.Interface_gb.Text = "";
            // 
            // Connect_Usb_rd
            // 
            this.Connect_Usb_rd.Location = new System.Drawing.Point(20, 20);
            this.Connect_Usb_rd.Name = "Connect_Usb_rd";
            this.Connect_Usb_rd.Size = new System.Drawing.Size(80, 18);
            this.Connect_Usb_rd.Text = "USB";
            this.Connect_Usb_rd.CheckedChanged += new System.EventHandler(this.SelectIfMode_rd_CheckedChanged);
            // 
            // Connect_Lan_rd
            // 
            this.Connect_Lan_rd.Checked = true;
            this.Connect_Lan_rd.Location = new System.Drawing.Point(120, 20);
            this.Connect_Lan_rd.Name = "Connect_Lan_rd";
            this.Connect_Lan_rd.Size = new System.Drawing.Size(80, 18);
            this.Connect_Lan_rd.Text = "LAN";
            this.Connect_Lan_rd.CheckedChanged += new System.EventHandler(this.SelectIfMode_rd_CheckedChanged);
            // 
            // Usb_gb
            // 
            this.Usb_gb.Controls.Add(this.ComPortCon_lbl);
            this.Usb_gb.Controls.Add(this.ComPort_lst);
            this.Usb_gb.Controls.Add(this.ComPortSearch_bt);
            this.Usb_gb.Location = new System.Drawing.Point(8, 62);
            this.Usb_gb.Name = "Usb_gb";
            this.Usb_gb.Size = new System.Drawing.Size(300, 170);
            this.Usb_gb.Text = "USB";
            // 
            // ComPortCon_lbl
            // 
            this.ComPortCon_lbl.Location = new System.Drawing.Point(8, 20);
            this.ComPortCon_lbl.Name = "ComPortCon_lbl";
            this.ComPortCon_lbl.Size = new System.Drawing.Size(100, 15);
            this.ComPortCon_lbl.Text = "";
            // 
            // ComPort_lst
            // 
            this.ComPort_lst.Font = new System.Drawing.Font("Courier New", 9F);
            this.ComPort_lst.Location = new System.Drawing.Point(8, 38);
            this.ComPort_lst.Name = "ComPort_lst";
            this.ComPort_lst.Size = new System.Drawing.Size(284, 88);
            this.ComPort_lst.Click += new System.EventHandler(this.ComPort_lst_Click);
            // 
            // ComPortSearch_bt
            // 
            this.ComPortSearch_bt.Location = new System.Drawing.Point(192, 132);
            this.ComPortSearch_bt.Name = "ComPortSearch_bt";
            this.ComPortSearch_bt.Size = new System.Drawing.Size(100, 27);
            this.ComPortSearch_bt.Text = "";
            this.ComPortSearch_bt.Click += new System.EventHandler(this.ComPortSearch_bt_Click);
            // 
            // Lan_gb
            // 
            this.Lan_gb.Controls.Add(this.AddressLan_lbl);
            this.Lan_gb.Controls.Add(this.IpAddr_0_nud);
            this.Lan_gb.Controls.Add(this.IpAddr_1_nud);
            this.Lan_gb.Controls.Add(this.IpAddr_2_nud);
            this.Lan_gb.Controls.Add(this.IpAddr_3_nud);
            this.Lan_gb.Controls.Add(this.PortNoLan_lbl);
            this.Lan_gb.Controls.Add(this.SocketNo_lbl);
            this.Lan_gb.Location = new System.Drawing.Point(8, 238);
            this.Lan_gb.Name = "Lan_gb";
            this.Lan_gb.Size = new System.Drawing.Size(300, 100);
            this.Lan_gb.Text = "LAN";
            // 
            // AddressLan_lbl
            // 
            this.AddressLan_lbl.Location = new System.Drawing.Point(8, 22);
            this.AddressLan_lbl.Name = "AddressLan_lbl";
            this.AddressLan_lbl.Size = new System.Drawing.Size(100, 15);
            this.AddressLan_lbl.Text = "";
            // 
            // IpAddr_0_nud
            // 
            this.IpAddr_0_nud.Location = new System.Drawing.Point(8, 42);
            this.IpAddr_0_nud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IpAddr_0_nud.Name = "IpAddr_0_nud";
            this.IpAddr_0_nud.Size = new System.Drawing.Size(52, 19);
            this.IpAddr_0_nud.Enter += new System.EventHandler(this.IpAddr_nud_Enter);
            // 
            // IpAddr_1_nud
            // 
            this.IpAddr_1_nud.Location = new System.Drawing.Point(68, 42);
            this.IpAddr_1_nud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IpAddr_1_nud.Name = "IpAddr_1_nud";
            this.IpAddr_1_nud.Size = new System.Drawing.Size(52, 19);
            this.IpAddr_1_nud.Enter += new System.EventHandler(this.IpAddr_nud_Enter);
            // 
            // IpAddr_2_nud
            // 
            this.IpAddr_2_nud.Location = new System.Drawing.Point(128, 42);
            this.IpAddr_2_nud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IpAddr_2_nud.Name = "IpAddr_2_nud";
            this.IpAddr_2_nud.Size = new System.Drawing.Size(52, 19);
            this.IpAddr_2_nud.Enter += new System.EventHandler(this.IpAddr_nud_Enter);
            // 
            // IpAddr_3_nud
            // 
            this.IpAddr_3_nud.Location = new System.Drawing.Point(188, 42);
            this.IpAddr_3_nud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IpAddr_3_nud.Name = "IpAddr_3_nud";
            this.IpAddr_3_nud.Size = new System.Drawing.Size(52, 19);
            this.IpAddr_3_nud.Enter += new System.EventHandler(this.IpAddr_nud_Enter);
            // 
            // PortNoLan_lbl
            // 
            this.PortNoLan_lbl.Location = new System.Drawing.Point(8, 74);
            this.PortNoLan_lbl.Name = "PortNoLan_lbl";
            this.PortNoLan_lbl.Size = new System.Drawing.Size(100, 15);
            this.PortNoLan_lbl.Text = "";
            // 
            // SocketNo_lbl
            // 
            this.SocketNo_lbl.Location = new System.Drawing.Point(110, 74);
            this.SocketNo_lbl.Name = "SocketNo_lbl";
            this.SocketNo_lbl.Size = new System.Drawing.Size(60, 15);
            this.SocketNo_lbl.Text = "5025";
            // 
            // ConnectTbl_lbl
            // 
            this.ConnectTbl_lbl.Location = new System.Drawing.Point(320, 14);
            this.ConnectTbl_lbl.Name = "ConnectTbl_lbl";
            this.ConnectTbl_lbl.Size = new System.Drawing.Size(80, 30);
            this.ConnectTbl_lbl.Text = "";
            // 
            // ConnectTblHead_txt
            // 
            this.ConnectTblHead_txt.Font = new System.Drawing.Font("Courier New", 9F);
            this.ConnectTblHead_txt.Location = new System.Drawing.Point(405, 14);
            this.ConnectTblHead_txt.Name = "ConnectTblHead_txt";
            this.ConnectTblHead_txt.Size = new System.Drawing.Size(460, 15);
            this.ConnectTblHead_txt.Text = "";
            // 
            // ConnectTbl_lst
            // 
            this.ConnectTbl_lst.Font = new System.Drawing.Font("Courier New", 9F);
            this.ConnectTbl_lst.Location = new System.Drawing.Point(405, 32);
            this.ConnectTbl_lst.Name = "ConnectTbl_lst";
            this.ConnectTbl_lst.Size = new System.Drawing.Size(460, 124);
            this.ConnectTbl_lst.SelectedIndexChanged += new System.EventHandler(this.IpAddr_lst_SelectedIndexChanged);
            // 
            // Set_AddrList_bt
            // 
            this.Set_AddrList_bt.Location = new System.Drawing.Point(875, 32);
            this.Set_AddrList_bt.Name = "Set_AddrList_bt";
            this.Set_AddrList_bt.Size = new System.Drawing.Size(95, 40);
            this.Set_AddrList_bt.Text = "";
            this.Set_AddrList_bt.Click += new System.EventHandler(this.Set_AddrList_bt_Click);
            // 
            // IpAddr_Del_bt
            // 
            this.IpAddr_Del_bt.Location = new System.Drawing.Point(875, 78);
            this.IpAddr_Del_bt.Name = "IpAddr_Del_bt";
            this.IpAddr_Del_bt.Size = new System.Drawing.Size(95, 27);
            this.IpAddr_Del_bt.Text = "";
            this.IpAddr_Del_bt.Click += new System.EventHandler(this.IpAddr_Del_bt_Click);
            // 
            // Open_bt
            // 
            this.Open_bt.Location = new System.Drawing.Point(405, 166);
            this.Open_bt.Name = "Open_bt";
            this.Open_bt.Size = new System.Drawing.Size(110, 32);
            this.Open_bt.Text = "Open";
            this.Open_bt.Click += new System.EventHandler(this.Open_bt_Click);
            // 
            // Close_bt
            // 
            this.Close_bt.Location = new System.Drawing.Point(525, 166);
            this.Close_bt.Name = "Close_bt";
            this.Close_bt.Size = new System.Drawing.Size(110, 32);
            this.Close_bt.Text = "Close";
            this.Close_bt.Click += new System.EventHandler(this.Close_bt_Click);
            // 
            // PswIfCon_gb
            // 
            this.PswIfCon_gb.Controls.Add(this.PswIfSer_lbl);
            this.PswIfCon_gb.Controls.Add(this.UnitSerial_no_lbl);
            this.PswIfCon_gb.Controls.Add(this.PswIfVer_lbl);
            this.PswIfCon_gb.Controls.Add(this.UnitVer_no_lbl);
            this.PswIfCon_gb.Controls.Add(this.PswIfSpec_lbl);
            this.PswIfCon_gb.Controls.Add(this.PswSpec_dgv);
            this.PswIfCon_gb.Location = new System.Drawing.Point(320, 206);
            this.PswIfCon_gb.Name = "PswIfCon_gb";
            this.PswIfCon_gb.Size = new System.Drawing.Size(460, 330);
            this.PswIfCon_gb.Text = "";
            // 
            // PswIfSer_lbl
            // 
            this.PswIfSer_lbl.Location = new System.Drawing.Point(10, 22);
            this.PswIfSer_lbl.Name = "PswIfSer_lbl";
            this.PswIfSer_lbl.Size = new System.Drawing.Size(100, 15);
            this.PswIfSer_lbl.Text = "";
            // 
            // UnitSerial_no_lbl
            // 
            this.UnitSerial_no_lbl.Location = new System.Drawing.Point(115, 22);
            this.UnitSerial_no_lbl.Name = "UnitSerial_no_lbl";
            this.UnitSerial_no_lbl.Size = new System.Drawing.Size(200, 15);
            this.UnitSerial_no_lbl.Text = "";
            // 
            // PswIfVer_lbl
            // 
            this.PswIfVer_lbl.Location = new System.Drawing.Point(10, 42);
            this.PswIfVer_lbl.Name = "PswIfVer_lbl";
            this.PswIfVer_lbl.Size = new System.Drawing.Size(100, 15);
            this.PswIfVer_lbl.Text = "";
            // 
            // UnitVer_no_lbl
            // 
            this.UnitVer_no_lbl.Location = new System.Drawing.Point(115, 42);
            this.UnitVer_no_lbl.Name = "UnitVer_no_lbl";
            this.UnitVer_no_lbl.Size = new System.Drawing.Size(200, 15);
            this.UnitVer_no_lbl.Text = "";
            // 
            // PswIfSpec_lbl
            // 
            this.PswIfSpec_lbl.Location = new System.Drawing.Point(10, 66);
            this.PswIfSpec_lbl.Name = "PswIfSpec_lbl";
            this.PswIfSpec_lbl.Size = new System.Drawing.Size(100, 15);
            this.PswIfSpec_lbl.Text = "";
            // 
            // PswSpec_dgv
            // 
            this.PswSpec_dgv.AllowUserToAddRows = false;
            this.PswSpec_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column13,
            this.Column14,
            this.Column15});
            this.PswSpec_dgv.Location = new System.Drawing.Point(10, 84);
            this.PswSpec_dgv.Name = "PswSpec_dgv";
            this.PswSpec_dgv.ReadOnly = true;
            this.PswSpec_dgv.RowHeadersVisible = false;
            this.PswSpec_dgv.Size = new System.Drawing.Size(440, 236);
            // 
            // DebugPanel_gb
            // 
            this.DebugPanel_gb.Controls.Add(this.Lan_ReciveData_lbl);
            this.DebugPanel_gb.Controls.Add(this.Lan_ReciveData_lst);
            this.DebugPanel_gb.Controls.Add(this.ComDebug_lst);
            this.DebugPanel_gb.Controls.Add(this.OpenDebug_bt);
            this.DebugPanel_gb.Controls.Add(this.Debug_ContOn_bt);
            this.DebugPanel_gb.Controls.Add(this.DebugListSet_bt);
            this.DebugPanel_gb.Controls.Add(this.Debug_ManualDataSet_bt);
            this.DebugPanel_gb.Controls.Add(this.Debug_ManualDataNoSet_bt);
            this.DebugPanel_gb.Controls.Add(this.DebugData_txt);
            this.DebugPanel_gb.Location = new System.Drawing.Point(790, 206);
            this.DebugPanel_gb.Name = "DebugPanel_gb";
            this.DebugPanel_gb.Size = new System.Drawing.Size(185, 370);
            this.DebugPanel_gb.Text = "Debug";
            this.DebugPanel_gb.Visible = false;
            // 
            // Lan_ReciveData_lbl
            // 
            this.Lan_ReciveData_lbl.Location = new System.Drawing.Point(6, 18);
            this.Lan_ReciveData_lbl.Name = "Lan_ReciveData_lbl";
            this.Lan_ReciveData_lbl.Size = new System.Drawing.Size(173, 15);
            this.Lan_ReciveData_lbl.Text = "";
            // 
            // Lan_ReciveData_lst
            // 
            this.Lan_ReciveData_lst.Location = new System.Drawing.Point(6, 36);
            this.Lan_ReciveData_lst.Name = "Lan_ReciveData_lst";
            this.Lan_ReciveData_lst.Size = new System.Drawing.Size(173, 52);
            // 
            // ComDebug_lst
            // 
            this.ComDebug_lst.Location = new System.Drawing.Point(6, 92);
            this.ComDebug_lst.Name = "ComDebug_lst";
            this.ComDebug_lst.Size = new System.Drawing.Size(173, 40);
            // 
            // OpenDebug_bt
            // 
            this.OpenDebug_bt.Location = new System.Drawing.Point(6, 136);
            this.OpenDebug_bt.Name = "OpenDebug_bt";
            this.OpenDebug_bt.Size = new System.Drawing.Size(85, 25);
            this.OpenDebug_bt.Text = "Open";
            this.OpenDebug_bt.Click += new System.EventHandler(this.OpenDebug_bt_Click);
            // 
            // Debug_ContOn_bt
            // 
            this.Debug_ContOn_bt.Location = new System.Drawing.Point(94, 136);
            this.Debug_ContOn_bt.Name = "Debug_ContOn_bt";
            this.Debug_ContOn_bt.Size = new System.Drawing.Size(85, 25);
            this.Debug_ContOn_bt.Text = "Controls";
            this.Debug_ContOn_bt.Click += new System.EventHandler(this.Debug_ContOn_bt_Click);
            // 
            // DebugListSet_bt
            // 
            this.DebugListSet_bt.Location = new System.Drawing.Point(6, 164);
            this.DebugListSet_bt.Name = "DebugListSet_bt";
            this.DebugListSet_bt.Size = new System.Drawing.Size(85, 25);
            this.DebugListSet_bt.Text = "List";
            this.DebugListSet_bt.Click += new System.EventHandler(this.DebugListSet_bt_Click);
            // 
            // Debug_ManualDataSet_bt
            // 
            this.Debug_ManualDataSet_bt.Location = new System.Drawing.Point(94, 164);
            this.Debug_ManualDataSet_bt.Name = "Debug_ManualDataSet_bt";
            this.Debug_ManualDataSet_bt.Size = new System.Drawing.Size(85, 25);
            this.Debug_ManualDataSet_bt.Text = "Data";
            this.Debug_ManualDataSet_bt.Click += new System.EventHandler(this.Debug_ManualDataSet_bt_Click);
            // 
            // Debug_ManualDataNoSet_bt
            // 
            this.Debug_ManualDataNoSet_bt.Location = new System.Drawing.Point(94, 192);
            this.Debug_ManualDataNoSet_bt.Name = "Debug_ManualDataNoSet_bt";
            this.Debug_ManualDataNoSet_bt.Size = new System.Drawing.Size(85, 25);
            this.Debug_ManualDataNoSet_bt.Text = "No data";
            this.Debug_ManualDataNoSet_bt.Click += new System.EventHandler(this.Debug_ManualDataNoSet_bt_Click);
            // 
            // DebugData_txt
            // 
            this.DebugData_txt.Location = new System.Drawing.Point(6, 222);
            this.DebugData_txt.Multiline = true;
            this.DebugData_txt.Name = "DebugData_txt";
            this.DebugData_txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DebugData_txt.Size = new System.Drawing.Size(173, 140);
            // 
            // StepList_dgv
            // 
            this.StepList_dgv.AllowDrop = true;
            this.StepList_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column16,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12});
            this.StepList_dgv.Location = new System.Drawing.Point(5, 5);
            this.StepList_dgv.Name = "StepList_dgv";
            this.StepList_dgv.RowTemplate.MinimumHeight = 18;
            this.StepList_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.StepList_dgv.Size = new System.Drawing.Size(970, 250);
            this.StepList_dgv.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.StepList_dgv_UserAddedRow);
            this.StepList_dgv.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepList_dgv_MouseClick);
            this.StepList_dgv.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StepList_dgv_KeyUp);
            this.StepList_dgv.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.StepList_dgv_EditingControlShowing);
            this.StepList_dgv.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterAllEffect);
            this.StepList_dgv.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropFileRead);
            // 
            // ConditionEdit_gb
            // 
            this.ConditionEdit_gb.Controls.Add(this.ConditionCycle_lbl);
            this.ConditionEdit_gb.Controls.Add(this.CondCycle_nud);
            this.ConditionEdit_gb.Controls.Add(this.Cycle_Start_bt);
            this.ConditionEdit_gb.Controls.Add(this.Cycle_Start_nud);
            this.ConditionEdit_gb.Controls.Add(this.Cycle_End_bt);
            this.ConditionEdit_gb.Controls.Add(this.Cycle_End_nud);
            this.ConditionEdit_gb.Location = new System.Drawing.Point(5, 260);
            this.ConditionEdit_gb.Name = "ConditionEdit_gb";
            this.ConditionEdit_gb.Size = new System.Drawing.Size(230, 102);
            this.ConditionEdit_gb.Text = "";
            // 
            // ConditionCycle_lbl
            // 
            this.ConditionCycle_lbl.Location = new System.Drawing.Point(10, 22);
            this.ConditionCycle_lbl.Name = "ConditionCycle_lbl";
            this.ConditionCycle_lbl.Size = new System.Drawing.Size(105, 15);
            this.ConditionCycle_lbl.Text = "";
            // 
            // CondCycle_nud
            // 
            this.CondCycle_nud.Location = new System.Drawing.Point(120, 20);
            this.CondCycle_nud.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.CondCycle_nud.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CondCycle_nud.Name = "CondCycle_nud";
            this.CondCycle_nud.Size = new System.Drawing.Size(100, 19);
            this.CondCycle_nud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Cycle_Start_bt
            // 
            this.Cycle_Start_bt.Location = new System.Drawing.Point(8, 44);
            this.Cycle_Start_bt.Name = "Cycle_Start_bt";
            this.Cycle_Start_bt.Size = new System.Drawing.Size(107, 24);
            this.Cycle_Start_bt.Text = "";
            this.Cycle_Start_bt.Click += new System.EventHandler(this.Cycle_Start_bt_Click);
            // 
            // Cycle_Start_nud
            // 
            this.Cycle_Start_nud.Location = new System.Drawing.Point(120, 46);
            this.Cycle_Start_nud.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.Cycle_Start_nud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Cycle_Start_nud.Name = "Cycle_Start_nud";
            this.Cycle_Start_nud.Size = new System.Drawing.Size(100, 19);
            this.Cycle_Start_nud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Cycle_End_bt
            // 
            this.Cycle_End_bt.Location = new System.Drawing.Point(8, 71);
            this.Cycle_End_bt.Name = "Cycle_End_bt";
            this.Cycle_End_bt.Size = new System.Drawing.Size(107, 24);
            this.Cycle_End_bt.Text = "";
            this.Cycle_End_bt.Click += new System.EventHandler(this.Cycle_End_bt_Click);
            // 
            // Cycle_End_nud
            // 
            this.Cycle_End_nud.Location = new System.Drawing.Point(120, 73);
            this.Cycle_End_nud.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.Cycle_End_nud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Cycle_End_nud.Name = "Cycle_End_nud";
            this.Cycle_End_nud.Size = new System.Drawing.Size(100, 19);
            this.Cycle_End_nud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ExecutionRange_gb
            // 
            this.ExecutionRange_gb.Controls.Add(this.Execute_StartMsg_lbl);
            this.ExecutionRange_gb.Controls.Add(this.Execute_Start_lbl);
            this.ExecutionRange_gb.Controls.Add(this.Execute_EndMsg_lbl);
            this.ExecutionRange_gb.Controls.Add(this.Execute_End_lbl);
            this.ExecutionRange_gb.Location = new System.Drawing.Point(5, 366);
            this.ExecutionRange_gb.Name = "ExecutionRange_gb";
            this.ExecutionRange_gb.Size = new System.Drawing.Size(230, 62);
            this.ExecutionRange_gb.Text = "";
            // 
            // Execute_StartMsg_lbl
            // 
            this.Execute_StartMsg_lbl.Location = new System.Drawing.Point(10, 20);
            this.Execute_StartMsg_lbl.Name = "Execute_StartMsg_lbl";
            this.Execute_StartMsg_lbl.Size = new System.Drawing.Size(105, 15);
            this.Execute_StartMsg_lbl.Text = "";
            // 
            // Execute_Start_lbl
            // 
            this.Execute_Start_lbl.Location = new System.Drawing.Point(120, 20);
            this.Execute_Start_lbl.Name = "Execute_Start_lbl";
            this.Execute_Start_lbl.Size = new System.Drawing.Size(80, 15);
            this.Execute_Start_lbl.Text = "";
            // 
            // Execute_EndMsg_lbl
            // 
            this.Execute_EndMsg_lbl.Location = new System.Drawing.Point(10, 40);
            this.Execute_EndMsg_lbl.Name = "Execute_EndMsg_lbl";
            this.Execute_EndMsg_lbl.Size = new System.Drawing.Size(105, 15);
            this.Execute_EndMsg_lbl.Text = "";
            // 
            // Execute_End_lbl
            // 
            this.Execute_End_lbl.Location = new System.Drawing.Point(120, 40);
            this.Execute_End_lbl.Name = "Execute_End_lbl";
            this.Execute_End_lbl.Size = new System.Drawing.Size(80, 15);
            this.Execute_End_lbl.Text = "";
            // 
            // ConditionDisp_gb
            // 
            this.ConditionDisp_gb.Controls.Add(this.CondVI_rd);
            this.ConditionDisp_gb.Controls.Add(this.CondPI_rd);
            this.ConditionDisp_gb.Controls.Add(this.CondVP_rd);
            this.ConditionDisp_gb.Location = new System.Drawing.Point(5, 432);
            this.ConditionDisp_gb.Name = "ConditionDisp_gb";
            this.ConditionDisp_gb.Size = new System.Drawing.Size(230, 46);
            this.ConditionDisp_gb.Text = "";
            // 
            // CondVI_rd
            // 
            this.CondVI_rd.Checked = true;
            this.CondVI_rd.Location = new System.Drawing.Point(12, 19);
            this.CondVI_rd.Name = "CondVI_rd";
            this.CondVI_rd.Size = new System.Drawing.Size(60, 18);
            this.CondVI_rd.Text = "VI";
            // 
            // CondPI_rd
            // 
            this.CondPI_rd.Location = new System.Drawing.Point(82, 19);
            this.CondPI_rd.Name = "CondPI_rd";
            this.CondPI_rd.Size = new System.Drawing.Size(60, 18);
            this.CondPI_rd.Text = "PI";
            // 
            // CondVP_rd
            // 
            this.CondVP_rd.Location = new System.Drawing.Point(152, 19);
            this.CondVP_rd.Name = "CondVP_rd";
            this.CondVP_rd.Size = new System.Drawing.Size(60, 18);
            this.CondVP_rd.Text = "VP";
            // 
            // RowEdit_gb
            // 
            this.RowEdit_gb.Controls.Add(this.EditStep_Ins_bt);
            this.RowEdit_gb.Controls.Add(this.EditStep_Del_bt);
            this.RowEdit_gb.Controls.Add(this.EditStep_Default_bt);
            this.RowEdit_gb.Location = new System.Drawing.Point(5, 482);
            this.RowEdit_gb.Name = "RowEdit_gb";
            this.RowEdit_gb.Size = new System.Drawing.Size(230, 52);
            this.RowEdit_gb.Text = "";
            // 
            // EditStep_Ins_bt
            // 
            this.EditStep_Ins_bt.Location = new System.Drawing.Point(8, 18);
            this.EditStep_Ins_bt.Name = "EditStep_Ins_bt";
            this.EditStep_Ins_bt.Size = new System.Drawing.Size(68, 26);
            this.EditStep_Ins_bt.Text = "";
            this.EditStep_Ins_bt.Click += new System.EventHandler(this.EditStep_Ins_bt_Click);
            // 
            // EditStep_Del_bt
            // 
            this.EditStep_Del_bt.Location = new System.Drawing.Point(81, 18);
            this.EditStep_Del_bt.Name = "EditStep_Del_bt";
            this.EditStep_Del_bt.Size = new System.Drawing.Size(68, 26);
            this.EditStep_Del_bt.Text = "";
            this.EditStep_Del_bt.Click += new System.EventHandler(this.EditStep_Del_bt_Click);
            // 
            // EditStep_Default_bt
            // 
            this.EditStep_Default_bt.Location = new System.Drawing.Point(154, 18);
            this.EditStep_Default_bt.Name = "EditStep_Default_bt";
            this.EditStep_Default_bt.Size = new System.Drawing.Size(68, 26);
            this.EditStep_Default_bt.Text = "";
            this.EditStep_Default_bt.Click += new System.EventHandler(this.EditStep_Default_bt_Click);
            // 
            // StepData_Point_gb
            // 
            this.StepData_Point_gb.Controls.Add(this.label1);
            this.StepData_Point_gb.Controls.Add(this.StepData_Point_cmb);
            this.StepData_Point_gb.Controls.Add(this.StepData_Point_txt);
            this.StepData_Point_gb.Location = new System.Drawing.Point(240, 260);
            this.StepData_Point_gb.Name = "StepData_Point_gb";
            this.StepData_Point_gb.Size = new System.Drawing.Size(240, 100);
            this.StepData_Point_gb.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.Text = "Point";
            // 
            // StepData_Point_cmb
            // 
            this.StepData_Point_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StepData_Point_cmb.Items.AddRange(new object[] {
            "----"});
            this.StepData_Point_cmb.Location = new System.Drawing.Point(10, 44);
            this.StepData_Point_cmb.Name = "StepData_Point_cmb";
            this.StepData_Point_cmb.Size = new System.Drawing.Size(100, 20);
            this.StepData_Point_cmb.TextChanged += new System.EventHandler(this.StepData_Point_cmb_TextChanged);
            this.StepData_Point_cmb.SelectedIndexChanged += new System.EventHandler(this.StepData_Point_cmb_TextChanged);
            this.StepData_Point_cmb.Leave += new System.EventHandler(this.StepData_Point_cmb_Leave);
            // 
            // StepData_Point_txt
            // 
            this.StepData_Point_txt.Location = new System.Drawing.Point(120, 44);
            this.StepData_Point_txt.Name = "StepData_Point_txt";
            this.StepData_Point_txt.Size = new System.Drawing.Size(110, 19);
            this.StepData_Point_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StepData_Point_txt_KeyPress);
            this.StepData_Point_txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StepData_Point_txt_KeyUp);
            // 
            // StepData_OnOff_gb
            // 
            this.StepData_OnOff_gb.Controls.Add(this.StepData_OnOff_lbl);
            this.StepData_OnOff_gb.Controls.Add(this.StepData_On_rd);
            this.StepData_OnOff_gb.Controls.Add(this.StepData_Off_rd);
            this.StepData_OnOff_gb.Controls.Add(this.StepData_None_rd);
            this.StepData_OnOff_gb.Location = new System.Drawing.Point(240, 260);
            this.StepData_OnOff_gb.Name = "StepData_OnOff_gb";
            this.StepData_OnOff_gb.Size = new System.Drawing.Size(240, 100);
            this.StepData_OnOff_gb.Text = "";
            // 
            // StepData_OnOff_lbl
            // 
            this.StepData_OnOff_lbl.Location = new System.Drawing.Point(10, 22);
            this.StepData_OnOff_lbl.Name = "StepData_OnOff_lbl";
            this.StepData_OnOff_lbl.Size = new System.Drawing.Size(150, 15);
            this.StepData_OnOff_lbl.Text = "";
            // 
            // StepData_On_rd
            // 
            this.StepData_On_rd.Location = new System.Drawing.Point(10, 46);
            this.StepData_On_rd.Name = "StepData_On_rd";
            this.StepData_On_rd.Size = new System.Drawing.Size(65, 18);
            this.StepData_On_rd.Text = "ON";
            this.StepData_On_rd.Click += new System.EventHandler(this.StepData_On_rd_Click);
            // 
            // StepData_Off_rd
            // 
            this.StepData_Off_rd.Location = new System.Drawing.Point(80, 46);
            this.StepData_Off_rd.Name = "StepData_Off_rd";
            this.StepData_Off_rd.Size = new System.Drawing.Size(65, 18);
            this.StepData_Off_rd.Text = "OFF";
            this.StepData_Off_rd.Click += new System.EventHandler(this.StepData_Off_rd_Click);
            // 
            // StepData_None_rd
            // 
            this.StepData_None_rd.Location = new System.Drawing.Point(150, 46);
            this.StepData_None_rd.Name = "StepData_None_rd";
            this.StepData_None_rd.Size = new System.Drawing.Size(65, 18);
            this.StepData_None_rd.Text = "----";
            this.StepData_None_rd.Click += new System.EventHandler(this.StepData_None_rd_Click);
            // 
            // StepData_Time_gb
            // 
            this.StepData_Time_gb.Controls.Add(this.StepData_Time_lbl);
            this.StepData_Time_gb.Controls.Add(this.StepData_Time_txt);
            this.StepData_Time_gb.Location = new System.Drawing.Point(240, 260);
            this.StepData_Time_gb.Name = "StepData_Time_gb";
            this.StepData_Time_gb.Size = new System.Drawing.Size(240, 100);
            this.StepData_Time_gb.Text = "";
            // 
            // StepData_Time_lbl
            // 
            this.StepData_Time_lbl.Location = new System.Drawing.Point(10, 22);
            this.StepData_Time_lbl.Name = "StepData_Time_lbl";
            this.StepData_Time_lbl.Size = new System.Drawing.Size(150, 15);
            this.StepData_Time_lbl.Text = "";
            // 
            // StepData_Time_txt
            // 
            this.StepData_Time_txt.Location = new System.Drawing.Point(10, 44);
            this.StepData_Time_txt.Name = "StepData_Time_txt";
            this.StepData_Time_txt.Size = new System.Drawing.Size(120, 19);
            this.StepData_Time_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StepData_Time_txt_KeyPress);
            this.StepData_Time_txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StepData_Time_txt_KeyUp);
            // 
            // StepData_Value_gb
            // 
            this.StepData_Value_gb.Controls.Add(this.StepData_Value_lbl);
            this.StepData_Value_gb.Controls.Add(this.StepData_Value_cmb);
            this.StepData_Value_gb.Controls.Add(this.StepData_Value_txt);
            this.StepData_Value_gb.Location = new System.Drawing.Point(240, 260);
            this.StepData_Value_gb.Name = "StepData_Value_gb";
            this.StepData_Value_gb.Size = new System.Drawing.Size(240, 100);
            this.StepData_Value_gb.Text = "";
            // 
            // StepData_Value_lbl
            // 
            this.StepData_Value_lbl.Location = new System.Drawing.Point(10, 22);
            this.StepData_Value_lbl.Name = "StepData_Value_lbl";
            this.StepData_Value_lbl.Size = new System.Drawing.Size(150, 15);
            this.StepData_Value_lbl.Text = "";
            // 
            // StepData_Value_cmb
            // 
            this.StepData_Value_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StepData_Value_cmb.Items.AddRange(new object[] {
            "----",
            "Value",
            "MAX",
            "MIN"});
            this.StepData_Value_cmb.Location = new System.Drawing.Point(10, 44);
            this.StepData_Value_cmb.Name = "StepData_Value_cmb";
            this.StepData_Value_cmb.Size = new System.Drawing.Size(100, 20);
            this.StepData_Value_cmb.TextChanged += new System.EventHandler(this.StepData_Value_cmb_TextChanged);
            this.StepData_Value_cmb.SelectedIndexChanged += new System.EventHandler(this.StepData_Value_cmb_TextChanged);
            // 
            // StepData_Value_txt
            // 
            this.StepData_Value_txt.Location = new System.Drawing.Point(120, 44);
            this.StepData_Value_txt.Name = "StepData_Value_txt";
            this.StepData_Value_txt.Size = new System.Drawing.Size(110, 19);
            this.StepData_Value_txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.StepData_Value_txt_KeyPress);
            this.StepData_Value_txt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.StepData_Value_txt_KeyUp);
            // 
            // StepData_IvMode_gb
            // 
            this.StepData_IvMode_gb.Controls.Add(this.StepData_IvMode_lbl);
            this.StepData_IvMode_gb.Controls.Add(this.StepData_IvMode_cmb);
            this.StepData_IvMode_gb.Location = new System.Drawing.Point(240, 260);
            this.StepData_IvMode_gb.Name = "StepData_IvMode_gb";
            this.StepData_IvMode_gb.Size = new System.Drawing.Size(240, 100);
            this.StepData_IvMode_gb.Text = "";
            // 
            // StepData_IvMode_lbl
            // 
            this.StepData_IvMode_lbl.Location = new System.Drawing.Point(10, 22);
            this.StepData_IvMode_lbl.Name = "StepData_IvMode_lbl";
            this.StepData_IvMode_lbl.Size = new System.Drawing.Size(150, 15);
            this.StepData_IvMode_lbl.Text = "";
            // 
            // StepData_IvMode_cmb
            // 
            this.StepData_IvMode_cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StepData_IvMode_cmb.Items.AddRange(new object[] {
            "----",
            "CVHS",
            "CCHS",
            "CVLS",
            "CCLS"});
            this.StepData_IvMode_cmb.Location = new System.Drawing.Point(10, 44);
            this.StepData_IvMode_cmb.Name = "StepData_IvMode_cmb";
            this.StepData_IvMode_cmb.Size = new System.Drawing.Size(100, 20);
            this.StepData_IvMode_cmb.TextChanged += new System.EventHandler(this.StepData_IvMode_cmb_TextChanged);
            this.StepData_IvMode_cmb.SelectedIndexChanged += new System.EventHandler(this.StepData_IvMode_cmb_TextChanged);
            // 
            // Edit_Check_bt
            // 
            this.Edit_Check_bt.Location = new System.Drawing.Point(240, 368);
            this.Edit_Check_bt.Name = "Edit_Check_bt";
            this.Edit_Check_bt.Size = new System.Drawing.Size(110, 44);
            this.Edit_Check_bt.Text = "";
            this.Edit_Check_bt.Click += new System.EventHandler(this.Edit_Check_bt_Click);
            // 
            // CondMemo_txt
            // 
            this.CondMemo_txt.Location = new System.Drawing.Point(490, 318);
            this.CondMemo_txt.Multiline = true;
            this.CondMemo_txt.Name = "CondMemo_txt";
            this.CondMemo_txt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CondMemo_txt.Size = new System.Drawing.Size(160, 60);
            // 
            // CondMemo_lbl
            // 
            this.CondMemo_lbl.Location = new System.Drawing.Point(490, 262);
            this.CondMemo_lbl.Name = "CondMemo_lbl";
            this.CondMemo_lbl.Size = new System.Drawing.Size(60, 15);
            this.CondMemo_lbl.Text = "";
            // 
            // MemoLock_chk
            // 
            this.MemoLock_chk.Location = new System.Drawing.Point(490, 278);
            this.MemoLock_chk.Name = "MemoLock_chk";
            this.MemoLock_chk.Size = new System.Drawing.Size(160, 18);
            this.MemoLock_chk.Text = "";
            this.MemoLock_chk.Click += new System.EventHandler(this.MemoLock_chk_Click);
            // 
            // MemoPriorityDisp_chk
            // 
            this.MemoPriorityDisp_chk.Location = new System.Drawing.Point(490, 297);
            this.MemoPriorityDisp_chk.Name = "MemoPriorityDisp_chk";
            this.MemoPriorityDisp_chk.Size = new System.Drawing.Size(160, 18);
            this.MemoPriorityDisp_chk.Text = "";
            this.MemoPriorityDisp_chk.CheckedChanged += new System.EventHandler(this.MemoPriorityDisp_chk_CheckedChanged);
            // 
            // DirectReadWrite_gb
            // 
            this.DirectReadWrite_gb.Controls.Add(this.DirectRead_bt);
            this.DirectReadWrite_gb.Controls.Add(this.DirectWrite_lbl);
            this.DirectReadWrite_gb.Location = new System.Drawing.Point(490, 386);
            this.DirectReadWrite_gb.Name = "DirectReadWrite_gb";
            this.DirectReadWrite_gb.Size = new System.Drawing.Size(160, 86);
            this.DirectReadWrite_gb.Text = "";
            // 
            // DirectRead_bt
            // 
            this.DirectRead_bt.Location = new System.Drawing.Point(8, 18);
            this.DirectRead_bt.Name = "DirectRead_bt";
            this.DirectRead_bt.Size = new System.Drawing.Size(144, 26);
            this.DirectRead_bt.Text = "";
            this.DirectRead_bt.Click += new System.EventHandler(this.DirectRead_bt_Click);
            // 
            // DirectWrite_lbl
            // 
            this.DirectWrite_lbl.AllowDrop = true;
            this.DirectWrite_lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DirectWrite_lbl.Location = new System.Drawing.Point(8, 50);
            this.DirectWrite_lbl.Name = "DirectWrite_lbl";
            this.DirectWrite_lbl.Size = new System.Drawing.Size(144, 28);
            this.DirectWrite_lbl.Text = "Write";
            this.DirectWrite_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DirectWrite_lbl.Click += new System.EventHandler(this.DirectWrite_lbl_Click);
            this.DirectWrite_lbl.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterAllEffect);
            this.DirectWrite_lbl.DragDrop += new System.Windows.Forms.DragEventHandler(this.DirectWrite_lbl_DragDrop);
            // 
            // t0xxCsvFile_gb
            // 
            this.t0xxCsvFile_gb.Controls.Add(this.t0xxCsvFile_bt);
            this.t0xxCsvFile_gb.Controls.Add(this.t0xxCsvFile_lbl);
            this.t0xxCsvFile_gb.Location = new System.Drawing.Point(490, 476);
            this.t0xxCsvFile_gb.Name = "t0xxCsvFile_gb";
            this.t0xxCsvFile_gb.Size = new System.Drawing.Size(160, 86);
            this.t0xxCsvFile_gb.Text = "t0xx files";
            // 
            // t0xxCsvFile_bt
            // 
            this.t0xxCsvFile_bt.Location = new System.Drawing.Point(8, 18);
            this.t0xxCsvFile_bt.Name = "t0xxCsvFile_bt";
            this.t0xxCsvFile_bt.Size = new System.Drawing.Size(144, 26);
            this.t0xxCsvFile_bt.Text = "Read t0xx";
            this.t0xxCsvFile_bt.Click += new System.EventHandler(this.t0xxCsvFile_bt_Click);
            // 
            // t0xxCsvFile_lbl
            // 
            this.t0xxCsvFile_lbl.AllowDrop = true;
            this.t0xxCsvFile_lbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.t0xxCsvFile_lbl.Location = new System.Drawing.Point(8, 50);
            this.t0xxCsvFile_lbl.Name = "t0xxCsvFile_lbl";
            this.t0xxCsvFile_lbl.Size = new System.Drawing.Size(144, 28);
            this.t0xxCsvFile_lbl.Text = "Write t0xx";
            this.t0xxCsvFile_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.t0xxCsvFile_lbl.Click += new System.EventHandler(this.t0xxCsvFile_lbl_Click);
            this.t0xxCsvFile_lbl.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterAllEffect);
            this.t0xxCsvFile_lbl.DragDrop += new System.Windows.Forms.DragEventHandler(this.t0xxCsvFile_lbl_DragDrop);
            // 
            // PswMemAccess_gb
            // 
            this.PswMemAccess_gb.Controls.Add(this.SelectMemoryEdit_gb);
            this.PswMemAccess_gb.Controls.Add(this.MemoryStatus_lbl);
            this.PswMemAccess_gb.Controls.Add(this.PswMemory_dgv);
            this.PswMemAccess_gb.Controls.Add(this.Read_PswMemory_bt);
            this.PswMemAccess_gb.Controls.Add(this.Write_PswMemory_bt);
            this.PswMemAccess_gb.Controls.Add(this.Erase_PswMemory_bt);
            this.PswMemAccess_gb.Controls.Add(this.AllClear_PswMemory_bt);
            this.PswMemAccess_gb.Controls.Add(this.Update_PswMemory_bt);
            this.PswMemAccess_gb.Location = new System.Drawing.Point(660, 260);
            this.PswMemAccess_gb.Name = "PswMemAccess_gb";
            this.PswMemAccess_gb.Size = new System.Drawing.Size(315, 300);
            this.PswMemAccess_gb.Text = "";
            // 
            // SelectMemoryEdit_gb
            // 
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_01_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_02_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_03_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_04_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_05_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_06_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_07_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_08_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_09_rd);
            this.SelectMemoryEdit_gb.Controls.Add(this.SelectMemory_10_rd);
            this.SelectMemoryEdit_gb.Location = new System.Drawing.Point(8, 16);
            this.SelectMemoryEdit_gb.Name = "SelectMemoryEdit_gb";
            this.SelectMemoryEdit_gb.Size = new System.Drawing.Size(110, 170);
            this.SelectMemoryEdit_gb.Text = "";
            // 
            // SelectMemory_01_rd
            // 
            this.SelectMemory_01_rd.Checked = true;
            this.SelectMemory_01_rd.Location = new System.Drawing.Point(10, 20);
            this.SelectMemory_01_rd.Name = "SelectMemory_01_rd";
            this.SelectMemory_01_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_01_rd.Text = "01";
            this.SelectMemory_01_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_02_rd
            // 
            this.SelectMemory_02_rd.Location = new System.Drawing.Point(10, 49);
            this.SelectMemory_02_rd.Name = "SelectMemory_02_rd";
            this.SelectMemory_02_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_02_rd.Text = "02";
            this.SelectMemory_02_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_03_rd
            // 
            this.SelectMemory_03_rd.Location = new System.Drawing.Point(10, 78);
            this.SelectMemory_03_rd.Name = "SelectMemory_03_rd";
            this.SelectMemory_03_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_03_rd.Text = "03";
            this.SelectMemory_03_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_04_rd
            // 
            this.SelectMemory_04_rd.Location = new System.Drawing.Point(10, 107);
            this.SelectMemory_04_rd.Name = "SelectMemory_04_rd";
            this.SelectMemory_04_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_04_rd.Text = "04";
            this.SelectMemory_04_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_05_rd
            // 
            this.SelectMemory_05_rd.Location = new System.Drawing.Point(10, 136);
            this.SelectMemory_05_rd.Name = "SelectMemory_05_rd";
            this.SelectMemory_05_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_05_rd.Text = "05";
            this.SelectMemory_05_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_06_rd
            // 
            this.SelectMemory_06_rd.Location = new System.Drawing.Point(60, 20);
            this.SelectMemory_06_rd.Name = "SelectMemory_06_rd";
            this.SelectMemory_06_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_06_rd.Text = "06";
            this.SelectMemory_06_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_07_rd
            // 
            this.SelectMemory_07_rd.Location = new System.Drawing.Point(60, 49);
            this.SelectMemory_07_rd.Name = "SelectMemory_07_rd";
            this.SelectMemory_07_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_07_rd.Text = "07";
            this.SelectMemory_07_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_08_rd
            // 
            this.SelectMemory_08_rd.Location = new System.Drawing.Point(60, 78);
            this.SelectMemory_08_rd.Name = "SelectMemory_08_rd";
            this.SelectMemory_08_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_08_rd.Text = "08";
            this.SelectMemory_08_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_09_rd
            // 
            this.SelectMemory_09_rd.Location = new System.Drawing.Point(60, 107);
            this.SelectMemory_09_rd.Name = "SelectMemory_09_rd";
            this.SelectMemory_09_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_09_rd.Text = "09";
            this.SelectMemory_09_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // SelectMemory_10_rd
            // 
            this.SelectMemory_10_rd.Location = new System.Drawing.Point(60, 136);
            this.SelectMemory_10_rd.Name = "SelectMemory_10_rd";
            this.SelectMemory_10_rd.Size = new System.Drawing.Size(45, 18);
            this.SelectMemory_10_rd.Text = "10";
            this.SelectMemory_10_rd.Click += new System.EventHandler(this.SelectMemory_rd_Click);
            // 
            // MemoryStatus_lbl
            // 
            this.MemoryStatus_lbl.Location = new System.Drawing.Point(125, 16);
            this.MemoryStatus_lbl.Name = "MemoryStatus_lbl";
            this.MemoryStatus_lbl.Size = new System.Drawing.Size(180, 15);
            this.MemoryStatus_lbl.Text = "";
            // 
            // PswMemory_dgv
            // 
            this.PswMemory_dgv.AllowUserToAddRows = false;
            this.PswMemory_dgv.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.PswMemory_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.PswMemory_dgv.Location = new System.Drawing.Point(125, 34);
            this.PswMemory_dgv.Name = "PswMemory_dgv";
            this.PswMemory_dgv.ReadOnly = true;
            this.PswMemory_dgv.RowHeadersWidth = 50;
            this.PswMemory_dgv.RowTemplate.MinimumHeight = 18;
            this.PswMemory_dgv.Size = new System.Drawing.Size(180, 180);
            // 
            // Read_PswMemory_bt
            // 
            this.Read_PswMemory_bt.Location = new System.Drawing.Point(8, 222);
            this.Read_PswMemory_bt.Name = "Read_PswMemory_bt";
            this.Read_PswMemory_bt.Size = new System.Drawing.Size(72, 30);
            this.Read_PswMemory_bt.Text = "";
            this.Read_PswMemory_bt.Click += new System.EventHandler(this.Read_PswMemory_bt_Click);
            // 
            // Write_PswMemory_bt
            // 
            this.Write_PswMemory_bt.Location = new System.Drawing.Point(83, 222);
            this.Write_PswMemory_bt.Name = "Write_PswMemory_bt";
            this.Write_PswMemory_bt.Size = new System.Drawing.Size(72, 30);
            this.Write_PswMemory_bt.Text = "";
            this.Write_PswMemory_bt.Click += new System.EventHandler(this.Write_PswMemory_bt_Click);
            // 
            // Erase_PswMemory_bt
            // 
            this.Erase_PswMemory_bt.Location = new System.Drawing.Point(158, 222);
            this.Erase_PswMemory_bt.Name = "Erase_PswMemory_bt";
            this.Erase_PswMemory_bt.Size = new System.Drawing.Size(72, 30);
            this.Erase_PswMemory_bt.Text = "";
            this.Erase_PswMemory_bt.Click += new System.EventHandler(this.Erase_PswMemory_bt_Click);
            // 
            // AllClear_PswMemory_bt
            // 
            this.AllClear_PswMemory_bt.Location = new System.Drawing.Point(233, 222);
            this.AllClear_PswMemory_bt.Name = "AllClear_PswMemory_bt";
            this.AllClear_PswMemory_bt.Size = new System.Drawing.Size(72, 30);
            this.AllClear_PswMemory_bt.Text = "";
            this.AllClear_PswMemory_bt.Click += new System.EventHandler(this.AllClear_PswMemory_bt_Click);
            // 
            // Update_PswMemory_bt
            // 
            this.Update_PswMemory_bt.Location = new System.Drawing.Point(8, 258);
            this.Update_PswMemory_bt.Name = "Update_PswMemory_bt";
            this.Update_PswMemory_bt.Size = new System.Drawing.Size(297, 30);
            this.Update_PswMemory_bt.Text = "";
            this.Update_PswMemory_bt.Click += new System.EventHandler(this.Update_PswMemory_bt_Click);
            // 
            // Graph_Preview_gb
            // 
            this.Graph_Preview_gb.Controls.Add(this.Graph_Step_rd);
            this.Graph_Preview_gb.Controls.Add(this.Graph_Time_rd);
            this.Graph_Preview_gb.Controls.Add(this.Graph_Execution_chk);
            this.Graph_Preview_gb.Controls.Add(this.Graph_Cycle_chk);
            this.Graph_Preview_gb.Controls.Add(this.Graph_Update_bt);
            this.Graph_Preview_gb.Location = new System.Drawing.Point(5, 5);
            this.Graph_Preview_gb.Name = "Graph_Preview_gb";
            this.Graph_Preview_gb.Size = new System.Drawing.Size(970, 52);
            this.Graph_Preview_gb.Text = "";
            // 
            // Graph_Step_rd
            // 
            this.Graph_Step_rd.Checked = true;
            this.Graph_Step_rd.Location = new System.Drawing.Point(12, 20);
            this.Graph_Step_rd.Name = "Graph_Step_rd";
            this.Graph_Step_rd.Size = new System.Drawing.Size(80, 18);
            this.Graph_Step_rd.Text = "";
            // 
            // Graph_Time_rd
            // 
            this.Graph_Time_rd.Location = new System.Drawing.Point(100, 20);
            this.Graph_Time_rd.Name = "Graph_Time_rd";
            this.Graph_Time_rd.Size = new System.Drawing.Size(80, 18);
            this.Graph_Time_rd.Text = "";
            // 
            // Graph_Execution_chk
            // 
            this.Graph_Execution_chk.Location = new System.Drawing.Point(200, 20);
            this.Graph_Execution_chk.Name = "Graph_Execution_chk";
            this.Graph_Execution_chk.Size = new System.Drawing.Size(160, 18);
            this.Graph_Execution_chk.Text = "";
            this.Graph_Execution_chk.Click += new System.EventHandler(this.Graph_Execution_chk_Click);
            // 
            // Graph_Cycle_chk
            // 
            this.Graph_Cycle_chk.Location = new System.Drawing.Point(370, 20);
            this.Graph_Cycle_chk.Name = "Graph_Cycle_chk";
            this.Graph_Cycle_chk.Size = new System.Drawing.Size(160, 18);
            this.Graph_Cycle_chk.Text = "";
            this.Graph_Cycle_chk.Click += new System.EventHandler(this.Graph_Cycle_chk_Click);
            // 
            // Graph_Update_bt
            // 
            this.Graph_Update_bt.Location = new System.Drawing.Point(560, 15);
            this.Graph_Update_bt.Name = "Graph_Update_bt";
            this.Graph_Update_bt.Size = new System.Drawing.Size(100, 28);
            this.Graph_Update_bt.Text = "";
            this.Graph_Update_bt.Click += new System.EventHandler(this.Graph_Update_bt_Click);
            // 
            // GraphView_pbx
            // 
            this.GraphView_pbx.Location = new System.Drawing.Point(5, 62);
            this.GraphView_pbx.Name = "GraphView_pbx";
            this.GraphView_pbx.Size = new System.Drawing.Size(835, 400);
            // 
            // Graph_Volt_lbl
            // 
            this.Graph_Volt_lbl.Location = new System.Drawing.Point(10, 474);
            this.Graph_Volt_lbl.Name = "Graph_Volt_lbl";
            this.Graph_Volt_lbl.Size = new System.Drawing.Size(90, 15);
            this.Graph_Volt_lbl.Text = "";
            // 
            // Graph_Volt_txt
            // 
            this.Graph_Volt_txt.Location = new System.Drawing.Point(105, 474);
            this.Graph_Volt_txt.Name = "Graph_Volt_txt";
            this.Graph_Volt_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_Volt_txt.Text = "";
            // 
            // Graph_V100p_lbl
            // 
            this.Graph_V100p_lbl.Location = new System.Drawing.Point(178, 474);
            this.Graph_V100p_lbl.Name = "Graph_V100p_lbl";
            this.Graph_V100p_lbl.Size = new System.Drawing.Size(60, 15);
            this.Graph_V100p_lbl.Text = "= 100%";
            // 
            // Graph_Curr_lbl
            // 
            this.Graph_Curr_lbl.Location = new System.Drawing.Point(260, 474);
            this.Graph_Curr_lbl.Name = "Graph_Curr_lbl";
            this.Graph_Curr_lbl.Size = new System.Drawing.Size(90, 15);
            this.Graph_Curr_lbl.Text = "";
            // 
            // Graph_Curr_txt
            // 
            this.Graph_Curr_txt.Location = new System.Drawing.Point(355, 474);
            this.Graph_Curr_txt.Name = "Graph_Curr_txt";
            this.Graph_Curr_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_Curr_txt.Text = "";
            // 
            // Graph_C100p_lbl
            // 
            this.Graph_C100p_lbl.Location = new System.Drawing.Point(428, 474);
            this.Graph_C100p_lbl.Name = "Graph_C100p_lbl";
            this.Graph_C100p_lbl.Size = new System.Drawing.Size(60, 15);
            this.Graph_C100p_lbl.Text = "= 100%";
            // 
            // Graph_Ovp_lbl
            // 
            this.Graph_Ovp_lbl.Location = new System.Drawing.Point(510, 474);
            this.Graph_Ovp_lbl.Name = "Graph_Ovp_lbl";
            this.Graph_Ovp_lbl.Size = new System.Drawing.Size(60, 15);
            this.Graph_Ovp_lbl.Text = "OVP [V]";
            // 
            // Graph_Ovp_txt
            // 
            this.Graph_Ovp_txt.Location = new System.Drawing.Point(575, 474);
            this.Graph_Ovp_txt.Name = "Graph_Ovp_txt";
            this.Graph_Ovp_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_Ovp_txt.Text = "";
            // 
            // Graph_Ocp_lbl
            // 
            this.Graph_Ocp_lbl.Location = new System.Drawing.Point(670, 474);
            this.Graph_Ocp_lbl.Name = "Graph_Ocp_lbl";
            this.Graph_Ocp_lbl.Size = new System.Drawing.Size(60, 15);
            this.Graph_Ocp_lbl.Text = "OCP [A]";
            // 
            // Graph_Ocp_txt
            // 
            this.Graph_Ocp_txt.Location = new System.Drawing.Point(735, 474);
            this.Graph_Ocp_txt.Name = "Graph_Ocp_txt";
            this.Graph_Ocp_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_Ocp_txt.Text = "";
            // 
            // Graph_Start_lbl
            // 
            this.Graph_Start_lbl.Location = new System.Drawing.Point(10, 500);
            this.Graph_Start_lbl.Name = "Graph_Start_lbl";
            this.Graph_Start_lbl.Size = new System.Drawing.Size(90, 15);
            this.Graph_Start_lbl.Text = "";
            // 
            // Graph_Start_txt
            // 
            this.Graph_Start_txt.Location = new System.Drawing.Point(105, 500);
            this.Graph_Start_txt.Name = "Graph_Start_txt";
            this.Graph_Start_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_Start_txt.Text = "";
            // 
            // Graph_End_lbl
            // 
            this.Graph_End_lbl.Location = new System.Drawing.Point(260, 500);
            this.Graph_End_lbl.Name = "Graph_End_lbl";
            this.Graph_End_lbl.Size = new System.Drawing.Size(90, 15);
            this.Graph_End_lbl.Text = "";
            // 
            // Graph_End_txt
            // 
            this.Graph_End_txt.Location = new System.Drawing.Point(355, 500);
            this.Graph_End_txt.Name = "Graph_End_txt";
            this.Graph_End_txt.Size = new System.Drawing.Size(70, 15);
            this.Graph_End_txt.Text = "";
            // 
            // Graph_Step_lbl
            // 
            this.Graph_Step_lbl.Location = new System.Drawing.Point(510, 500);
            this.Graph_Step_lbl.Name = "Graph_Step_lbl";
            this.Graph_Step_lbl.Size = new System.Drawing.Size(90, 15);
            this.Graph_Step_lbl.Text = "";
            // 
            // Graph_Step_txt
            // 
            this.Graph_Step_txt.Location = new System.Drawing.Point(605, 500);
            this.Graph_Step_txt.Name = "Graph_Step_txt";
            this.Graph_Step_txt.Size = new System.Drawing.Size(60, 15);
            this.Graph_Step_txt.Text = "";
            // 
            // Graph_Time_lbl
            // 
            this.Graph_Time_lbl.Location = new System.Drawing.Point(670, 500);
            this.Graph_Time_lbl.Name = "Graph_Time_lbl";
            this.Graph_Time_lbl.Size = new System.Drawing.Size(70, 15);
            this.Graph_Time_lbl.Text = "";
            // 
            // Graph_Time_txt
            // 
            this.Graph_Time_txt.Location = new System.Drawing.Point(745, 500);
            this.Graph_Time_txt.Name = "Graph_Time_txt";
            this.Graph_Time_txt.Size = new System.Drawing.Size(60, 15);
            this.Graph_Time_txt.Text = "";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(808, 500);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(10, 15);
            this.label25.Text = "(";
            // 
            // Graph_Sec_txt
            // 
            this.Graph_Sec_txt.Location = new System.Drawing.Point(820, 500);
            this.Graph_Sec_txt.Name = "Graph_Sec_txt";
            this.Graph_Sec_txt.Size = new System.Drawing.Size(60, 15);
            this.Graph_Sec_txt.Text = "";
            // 
            // Graph_Unit_lbl
            // 
            this.Graph_Unit_lbl.Location = new System.Drawing.Point(882, 500);
            this.Graph_Unit_lbl.Name = "Graph_Unit_lbl";
            this.Graph_Unit_lbl.Size = new System.Drawing.Size(45, 15);
            this.Graph_Unit_lbl.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(928, 500);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 15);
            this.label15.Text = ")";
            // 
            // StepDataErrorMsg_lbl
            // 
            this.StepDataErrorMsg_lbl.Location = new System.Drawing.Point(10, 10);
            this.StepDataErrorMsg_lbl.Name = "StepDataErrorMsg_lbl";
            this.StepDataErrorMsg_lbl.Size = new System.Drawing.Size(300, 15);
            this.StepDataErrorMsg_lbl.Text = "";
            // 
            // StepDataErrorMsg_txt
            // 
            this.StepDataErrorMsg_txt.Location = new System.Drawing.Point(10, 30);
            this.StepDataErrorMsg_txt.Multiline = true;
            this.StepDataErrorMsg_txt.Name = "StepDataErrorMsg_txt";
            this.StepDataErrorMsg_txt.ReadOnly = true;
            this.StepDataErrorMsg_txt.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.StepDataErrorMsg_txt.Size = new System.Drawing.Size(960, 540);
            // 
            // TestControl_gb
            // 
            this.TestControl_gb.Controls.Add(this.RunTestNumber_gb);
            this.TestControl_gb.Controls.Add(this.Cont_TestOn_bt);
            this.TestControl_gb.Controls.Add(this.Cont_TestOff_bt);
            this.TestControl_gb.Controls.Add(this.Cont_TestOn_pgb);
            this.TestControl_gb.Controls.Add(this.Cont_Cls_bt);
            this.TestControl_gb.Controls.Add(this.Cont_OutputOn_bt);
            this.TestControl_gb.Controls.Add(this.Cont_OutputOff_bt);
            this.TestControl_gb.Controls.Add(this.Cont_SetVolt_txt);
            this.TestControl_gb.Controls.Add(this.Cont_SetVolt_bt);
            this.TestControl_gb.Controls.Add(this.Cont_SetCurr_txt);
            this.TestControl_gb.Controls.Add(this.Cont_SetCurr_bt);
            this.TestControl_gb.Controls.Add(this.Cont_MeasVolt_bt);
            this.TestControl_gb.Controls.Add(this.Cont_MeasCurr_bt);
            this.TestControl_gb.Controls.Add(this.Cont_MeasWatt_bt);
            this.TestControl_gb.Controls.Add(this.Cont_Q_TestMode_bt);
            this.TestControl_gb.Controls.Add(this.Cont_Q_TestRun_bt);
            this.TestControl_gb.Controls.Add(this.Cont_Error_bt);
            this.TestControl_gb.Controls.Add(this.CommSend_cmb);
            this.TestControl_gb.Controls.Add(this.CommSend_bt);
            this.TestControl_gb.Location = new System.Drawing.Point(5, 5);
            this.TestControl_gb.Name = "TestControl_gb";
            this.TestControl_gb.Size = new System.Drawing.Size(560, 300);
            this.TestControl_gb.Text = "Test control";
            // 
            // RunTestNumber_gb
            // 
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_01_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_02_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_03_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_04_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_05_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_06_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_07_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_08_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_09_rd);
            this.RunTestNumber_gb.Controls.Add(this.SelectTest_10_rd);
            this.RunTestNumber_gb.Location = new System.Drawing.Point(10, 18);
            this.RunTestNumber_gb.Name = "RunTestNumber_gb";
            this.RunTestNumber_gb.Size = new System.Drawing.Size(280, 76);
            this.RunTestNumber_gb.Text = "";
            // 
            // SelectTest_01_rd
            // 
            this.SelectTest_01_rd.Checked = true;
            this.SelectTest_01_rd.Location = new System.Drawing.Point(10, 20);
            this.SelectTest_01_rd.Name = "SelectTest_01_rd";
            this.SelectTest_01_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_01_rd.Text = "01";
            // 
            // SelectTest_02_rd
            // 
            this.SelectTest_02_rd.Location = new System.Drawing.Point(63, 20);
            this.SelectTest_02_rd.Name = "SelectTest_02_rd";
            this.SelectTest_02_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_02_rd.Text = "02";
            // 
            // SelectTest_03_rd
            // 
            this.SelectTest_03_rd.Location = new System.Drawing.Point(116, 20);
            this.SelectTest_03_rd.Name = "SelectTest_03_rd";
            this.SelectTest_03_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_03_rd.Text = "03";
            // 
            // SelectTest_04_rd
            // 
            this.SelectTest_04_rd.Location = new System.Drawing.Point(169, 20);
            this.SelectTest_04_rd.Name = "SelectTest_04_rd";
            this.SelectTest_04_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_04_rd.Text = "04";
            // 
            // SelectTest_05_rd
            // 
            this.SelectTest_05_rd.Location = new System.Drawing.Point(222, 20);
            this.SelectTest_05_rd.Name = "SelectTest_05_rd";
            this.SelectTest_05_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_05_rd.Text = "05";
            // 
            // SelectTest_06_rd
            // 
            this.SelectTest_06_rd.Location = new System.Drawing.Point(10, 46);
            this.SelectTest_06_rd.Name = "SelectTest_06_rd";
            this.SelectTest_06_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_06_rd.Text = "06";
            // 
            // SelectTest_07_rd
            // 
            this.SelectTest_07_rd.Location = new System.Drawing.Point(63, 46);
            this.SelectTest_07_rd.Name = "SelectTest_07_rd";
            this.SelectTest_07_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_07_rd.Text = "07";
            // 
            // SelectTest_08_rd
            // 
            this.SelectTest_08_rd.Location = new System.Drawing.Point(116, 46);
            this.SelectTest_08_rd.Name = "SelectTest_08_rd";
            this.SelectTest_08_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_08_rd.Text = "08";
            // 
            // SelectTest_09_rd
            // 
            this.SelectTest_09_rd.Location = new System.Drawing.Point(169, 46);
            this.SelectTest_09_rd.Name = "SelectTest_09_rd";
            this.SelectTest_09_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_09_rd.Text = "09";
            // 
            // SelectTest_10_rd
            // 
            this.SelectTest_10_rd.Location = new System.Drawing.Point(222, 46);
            this.SelectTest_10_rd.Name = "SelectTest_10_rd";
            this.SelectTest_10_rd.Size = new System.Drawing.Size(48, 18);
            this.SelectTest_10_rd.Text = "10";
            // 
            // Cont_TestOn_bt
            // 
            this.Cont_TestOn_bt.Location = new System.Drawing.Point(300, 24);
            this.Cont_TestOn_bt.Name = "Cont_TestOn_bt";
            this.Cont_TestOn_bt.Size = new System.Drawing.Size(120, 30);
            this.Cont_TestOn_bt.Text = "Test ON";
            this.Cont_TestOn_bt.Click += new System.EventHandler(this.Cont_TestOn_bt_Click);
            // 
            // Cont_TestOff_bt
            // 
            this.Cont_TestOff_bt.Location = new System.Drawing.Point(428, 24);
            this.Cont_TestOff_bt.Name = "Cont_TestOff_bt";
            this.Cont_TestOff_bt.Size = new System.Drawing.Size(120, 30);
            this.Cont_TestOff_bt.Text = "Test OFF";
            this.Cont_TestOff_bt.Click += new System.EventHandler(this.Cont_TestOff_bt_Click);
            // 
            // Cont_TestOn_pgb
            // 
            this.Cont_TestOn_pgb.Location = new System.Drawing.Point(300, 62);
            this.Cont_TestOn_pgb.Name = "Cont_TestOn_pgb";
            this.Cont_TestOn_pgb.Size = new System.Drawing.Size(248, 16);
            this.Cont_TestOn_pgb.Visible = false;
            // 
            // Cont_Cls_bt
            // 
            this.Cont_Cls_bt.Location = new System.Drawing.Point(10, 104);
            this.Cont_Cls_bt.Name = "Cont_Cls_bt";
            this.Cont_Cls_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_Cls_bt.Text = "*CLS";
            this.Cont_Cls_bt.Click += new System.EventHandler(this.Cont_Cls_bt_Click);
            // 
            // Cont_OutputOn_bt
            // 
            this.Cont_OutputOn_bt.Location = new System.Drawing.Point(138, 104);
            this.Cont_OutputOn_bt.Name = "Cont_OutputOn_bt";
            this.Cont_OutputOn_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_OutputOn_bt.Text = "Output ON";
            this.Cont_OutputOn_bt.Click += new System.EventHandler(this.Cont_OutputOn_bt_Click);
            // 
            // Cont_OutputOff_bt
            // 
            this.Cont_OutputOff_bt.Location = new System.Drawing.Point(266, 104);
            this.Cont_OutputOff_bt.Name = "Cont_OutputOff_bt";
            this.Cont_OutputOff_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_OutputOff_bt.Text = "Output OFF";
            this.Cont_OutputOff_bt.Click += new System.EventHandler(this.Cont_OutputOff_bt_Click);
            // 
            // Cont_SetVolt_txt
            // 
            this.Cont_SetVolt_txt.Location = new System.Drawing.Point(10, 144);
            this.Cont_SetVolt_txt.Name = "Cont_SetVolt_txt";
            this.Cont_SetVolt_txt.Size = new System.Drawing.Size(120, 19);
            // 
            // Cont_SetVolt_bt
            // 
            this.Cont_SetVolt_bt.Location = new System.Drawing.Point(138, 140);
            this.Cont_SetVolt_bt.Name = "Cont_SetVolt_bt";
            this.Cont_SetVolt_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_SetVolt_bt.Text = "Set Volt";
            this.Cont_SetVolt_bt.Click += new System.EventHandler(this.Cont_SetVolt_bt_Click);
            // 
            // Cont_SetCurr_txt
            // 
            this.Cont_SetCurr_txt.Location = new System.Drawing.Point(10, 178);
            this.Cont_SetCurr_txt.Name = "Cont_SetCurr_txt";
            this.Cont_SetCurr_txt.Size = new System.Drawing.Size(120, 19);
            // 
            // Cont_SetCurr_bt
            // 
            this.Cont_SetCurr_bt.Location = new System.Drawing.Point(138, 174);
            this.Cont_SetCurr_bt.Name = "Cont_SetCurr_bt";
            this.Cont_SetCurr_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_SetCurr_bt.Text = "Set Curr";
            this.Cont_SetCurr_bt.Click += new System.EventHandler(this.Cont_SetCurr_bt_Click);
            // 
            // Cont_MeasVolt_bt
            // 
            this.Cont_MeasVolt_bt.Location = new System.Drawing.Point(266, 140);
            this.Cont_MeasVolt_bt.Name = "Cont_MeasVolt_bt";
            this.Cont_MeasVolt_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_MeasVolt_bt.Text = "Meas Volt";
            this.Cont_MeasVolt_bt.Click += new System.EventHandler(this.Cont_MeasVolt_bt_Click);
            // 
            // Cont_MeasCurr_bt
            // 
            this.Cont_MeasCurr_bt.Location = new System.Drawing.Point(266, 174);
            this.Cont_MeasCurr_bt.Name = "Cont_MeasCurr_bt";
            this.Cont_MeasCurr_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_MeasCurr_bt.Text = "Meas Curr";
            this.Cont_MeasCurr_bt.Click += new System.EventHandler(this.Cont_MeasCurr_bt_Click);
            // 
            // Cont_MeasWatt_bt
            // 
            this.Cont_MeasWatt_bt.Location = new System.Drawing.Point(394, 140);
            this.Cont_MeasWatt_bt.Name = "Cont_MeasWatt_bt";
            this.Cont_MeasWatt_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_MeasWatt_bt.Text = "Meas Watt";
            this.Cont_MeasWatt_bt.Click += new System.EventHandler(this.Cont_MeasWatt_bt_Click);
            // 
            // Cont_Q_TestMode_bt
            // 
            this.Cont_Q_TestMode_bt.Location = new System.Drawing.Point(394, 104);
            this.Cont_Q_TestMode_bt.Name = "Cont_Q_TestMode_bt";
            this.Cont_Q_TestMode_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_Q_TestMode_bt.Text = "Test Mode ?";
            this.Cont_Q_TestMode_bt.Click += new System.EventHandler(this.Cont_Q_TestMode_bt_Click);
            // 
            // Cont_Q_TestRun_bt
            // 
            this.Cont_Q_TestRun_bt.Location = new System.Drawing.Point(394, 174);
            this.Cont_Q_TestRun_bt.Name = "Cont_Q_TestRun_bt";
            this.Cont_Q_TestRun_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_Q_TestRun_bt.Text = "Test Run ?";
            this.Cont_Q_TestRun_bt.Click += new System.EventHandler(this.Cont_Q_TestRun_bt_Click);
            // 
            // Cont_Error_bt
            // 
            this.Cont_Error_bt.Location = new System.Drawing.Point(394, 208);
            this.Cont_Error_bt.Name = "Cont_Error_bt";
            this.Cont_Error_bt.Size = new System.Drawing.Size(120, 28);
            this.Cont_Error_bt.Text = "Error ?";
            this.Cont_Error_bt.Click += new System.EventHandler(this.Cont_Error_bt_Click);
            // 
            // CommSend_cmb
            // 
            this.CommSend_cmb.Location = new System.Drawing.Point(10, 258);
            this.CommSend_cmb.Name = "CommSend_cmb";
            this.CommSend_cmb.Size = new System.Drawing.Size(376, 20);
            // 
            // CommSend_bt
            // 
            this.CommSend_bt.Location = new System.Drawing.Point(394, 254);
            this.CommSend_bt.Name = "CommSend_bt";
            this.CommSend_bt.Size = new System.Drawing.Size(120, 28);
            this.CommSend_bt.Text = "";
            this.CommSend_bt.Click += new System.EventHandler(this.CommSend_bt_Click);
            // 
            // Message_lst
            // 
            this.Message_lst.Font = new System.Drawing.Font("Courier New", 9F);
            this.Message_lst.Location = new System.Drawing.Point(575, 5);
            this.Message_lst.Name = "Message_lst";
            this.Message_lst.Size = new System.Drawing.Size(400, 520);
            // 
            // Cont_DeleteResult_bt
            // 
            this.Cont_DeleteResult_bt.Location = new System.Drawing.Point(855, 532);
            this.Cont_DeleteResult_bt.Name = "Cont_DeleteResult_bt";
            this.Cont_DeleteResult_bt.Size = new System.Drawing.Size(120, 30);
            this.Cont_DeleteResult_bt.Text = "";
            this.Cont_DeleteResult_bt.Click += new System.EventHandler(this.Cont_DeleteResult_bt_Click);
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Point";
            this.Column16.Name = "Column16";
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column16.Width = 70;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Output";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 70;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Time(sec)";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Voltage(V)";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Current(A)";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 70;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "OVP(V)";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 70;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "OCP(A)";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 70;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Bleeder";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 70;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "IV Mode";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 70;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Vsr up(V/s)";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Vsr down(V/s)";
            this.Column10.Name = "Column10";
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column10.Width = 70;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Isr up(A/s)";
            this.Column11.Name = "Column11";
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column11.Width = 70;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Isr down(A/s)";
            this.Column12.Name = "Column12";
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column12.Width = 70;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Item";
            this.Column13.Name = "Column13";
            this.Column13.Width = 160;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Min";
            this.Column14.Name = "Column14";
            this.Column14.Width = 130;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Max";
            this.Column15.Name = "Column15";
            this.Column15.Width = 130;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "CSV";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "TST";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 60;
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.UnitNameTop_lbl);
            this.Controls.Add(this.UnitName_lbl);
            this.Controls.Add(this.FileNameTop_lbl);
            this.Controls.Add(this.EditFileName_txt);
            this.Controls.Add(this.FileLoad_bt);
            this.Controls.Add(this.FileSave_bt);
            this.Controls.Add(this.ConFolder_gb);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.LanguageSelect_cmb);
            this.Controls.Add(this.VersionName_lbl);
            this.Controls.Add(this.VersionNumber_lbl);
            this.Controls.Add(this.Debug_chk);
            this.Controls.Add(this.EndApplication_bt);
            this.Controls.Add(this.tabControl1);
            this.Name = "MainForm";
            this.Text = "TestMode Writing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropFileRead);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterAllEffect);
            this.StepData_Point_gb.ResumeLayout(false);
            this.StepData_Point_gb.PerformLayout();
            this.ExecutionRange_gb.ResumeLayout(false);
            this.ExecutionRange_gb.PerformLayout();
            this.ConditionDisp_gb.ResumeLayout(false);
            this.ConditionDisp_gb.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.Graph_Preview_gb.ResumeLayout(false);
            this.Graph_Preview_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GraphView_pbx)).EndInit();
            this.RunTestNumber_gb.ResumeLayout(false);
            this.RunTestNumber_gb.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ConFolder_gb.ResumeLayout(false);
            this.ConFolder_gb.PerformLayout();
            this.t0xxCsvFile_gb.ResumeLayout(false);
            this.t0xxCsvFile_gb.PerformLayout();
            this.DirectReadWrite_gb.ResumeLayout(false);
            this.DirectReadWrite_gb.PerformLayout();
            this.TestControl_gb.ResumeLayout(false);
            this.TestControl_gb.PerformLayout();
            this.DebugPanel_gb.ResumeLayout(false);
            this.DebugPanel_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PswSpec_dgv)).EndInit();
            this.PswIfCon_gb.ResumeLayout(false);
            this.PswIfCon_gb.PerformLayout();
            this.Usb_gb.ResumeLayout(false);
            this.Usb_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_0_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_1_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_2_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IpAddr_3_nud)).EndInit();
            this.Lan_gb.ResumeLayout(false);
            this.Lan_gb.PerformLayout();
            this.PswMemAccess_gb.ResumeLayout(false);
            this.PswMemAccess_gb.PerformLayout();
            this.StepData_IvMode_gb.ResumeLayout(false);
            this.StepData_IvMode_gb.PerformLayout();
            this.StepData_Value_gb.ResumeLayout(false);
            this.StepData_Value_gb.PerformLayout();
            this.StepData_Time_gb.ResumeLayout(false);
            this.StepData_Time_gb.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.RowEdit_gb.ResumeLayout(false);
            this.RowEdit_gb.PerformLayout();
            this.SelectMemoryEdit_gb.ResumeLayout(false);
            this.SelectMemoryEdit_gb.PerformLayout();
            this.ConditionEdit_gb.ResumeLayout(false);
            this.ConditionEdit_gb.PerformLayout();
            this.StepData_OnOff_gb.ResumeLayout(false);
            this.StepData_OnOff_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CondCycle_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_End_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Cycle_Start_nud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PswMemory_dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Interface_gb.ResumeLayout(false);
            this.Interface_gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StepList_dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView StepList_dgv;
        private System.Windows.Forms.Button Read_PswMemory_bt;
        private System.Windows.Forms.GroupBox Interface_gb;
        private System.Windows.Forms.RadioButton Connect_Usb_rd;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton SelectMemory_01_rd;
        private System.Windows.Forms.RadioButton SelectMemory_02_rd;
        private System.Windows.Forms.RadioButton SelectMemory_04_rd;
        private System.Windows.Forms.RadioButton SelectMemory_03_rd;
        private System.Windows.Forms.RadioButton SelectMemory_06_rd;
        private System.Windows.Forms.RadioButton SelectMemory_05_rd;
        private System.Windows.Forms.RadioButton SelectMemory_08_rd;
        private System.Windows.Forms.RadioButton SelectMemory_07_rd;
        private System.Windows.Forms.RadioButton SelectMemory_10_rd;
        private System.Windows.Forms.RadioButton SelectMemory_09_rd;
        private System.Windows.Forms.DataGridView PswMemory_dgv;
        private System.Windows.Forms.NumericUpDown Cycle_Start_nud;
        private System.Windows.Forms.NumericUpDown Cycle_End_nud;
        private System.Windows.Forms.NumericUpDown CondCycle_nud;
        private System.Windows.Forms.RadioButton CondPI_rd;
        private System.Windows.Forms.RadioButton CondVI_rd;
        private System.Windows.Forms.RadioButton CondVP_rd;
        private System.Windows.Forms.RadioButton StepData_On_rd;
        private System.Windows.Forms.RadioButton StepData_Off_rd;
        private System.Windows.Forms.TextBox EditFileName_txt;
        private System.Windows.Forms.Button FileLoad_bt;
        private System.Windows.Forms.Button FileSave_bt;
        private System.Windows.Forms.Label StepData_OnOff_lbl;
        private System.Windows.Forms.GroupBox StepData_OnOff_gb;
        private System.Windows.Forms.Label ConditionCycle_lbl;
        private System.Windows.Forms.Label CondMemo_lbl;
        private System.Windows.Forms.TextBox CondMemo_txt;
        private System.Windows.Forms.GroupBox ConditionEdit_gb;
        private System.Windows.Forms.Label FileNameTop_lbl;
        private System.Windows.Forms.Button Write_PswMemory_bt;
        private System.Windows.Forms.Button EditStep_Ins_bt;
        private System.Windows.Forms.Button EditStep_Del_bt;
        private System.Windows.Forms.Button Erase_PswMemory_bt;
        private System.Windows.Forms.GroupBox SelectMemoryEdit_gb;
        private System.Windows.Forms.GroupBox RowEdit_gb;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button EndApplication_bt;
        private System.Windows.Forms.GroupBox StepData_Time_gb;
        private System.Windows.Forms.TextBox StepData_Time_txt;
        private System.Windows.Forms.Label StepData_Time_lbl;
        private System.Windows.Forms.GroupBox StepData_Value_gb;
        private System.Windows.Forms.Label StepData_Value_lbl;
        private System.Windows.Forms.ComboBox StepData_Value_cmb;
        private System.Windows.Forms.TextBox StepData_Value_txt;
        private System.Windows.Forms.GroupBox StepData_IvMode_gb;
        private System.Windows.Forms.Label StepData_IvMode_lbl;
        private System.Windows.Forms.ComboBox StepData_IvMode_cmb;
        private System.Windows.Forms.GroupBox PswMemAccess_gb;
        private System.Windows.Forms.RadioButton StepData_None_rd;
        private System.Windows.Forms.Button EditFolderName_bt;
        private System.Windows.Forms.TextBox EditFolerName_txt;
        private System.Windows.Forms.Label MemoryStatus_lbl;
        private System.Windows.Forms.RadioButton Connect_Lan_rd;
        private System.Windows.Forms.GroupBox Lan_gb;
        private System.Windows.Forms.NumericUpDown IpAddr_3_nud;
        private System.Windows.Forms.NumericUpDown IpAddr_2_nud;
        private System.Windows.Forms.NumericUpDown IpAddr_1_nud;
        private System.Windows.Forms.NumericUpDown IpAddr_0_nud;
        private System.Windows.Forms.Label AddressLan_lbl;
        private System.Windows.Forms.GroupBox Usb_gb;
        private System.Windows.Forms.ListBox ComPort_lst;
        private System.Windows.Forms.Button ComPortSearch_bt;
        private System.Windows.Forms.Label PortNoLan_lbl;
        private System.Windows.Forms.Label SocketNo_lbl;
        private System.Windows.Forms.Button Close_bt;
        private System.Windows.Forms.Button Open_bt;
        private System.Windows.Forms.GroupBox PswIfCon_gb;
        private System.Windows.Forms.DataGridView PswSpec_dgv;
        private System.Windows.Forms.Label ComPortCon_lbl;
        private System.Windows.Forms.Label Lan_ReciveData_lbl;
        private System.Windows.Forms.GroupBox DebugPanel_gb;
        private System.Windows.Forms.ListBox Lan_ReciveData_lst;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ListBox ComDebug_lst;
        private System.Windows.Forms.CheckBox Debug_chk;
        private System.Windows.Forms.Label UnitName_lbl;
        private System.Windows.Forms.Label UnitNameTop_lbl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.GroupBox TestControl_gb;
        private System.Windows.Forms.GroupBox DirectReadWrite_gb;
        private System.Windows.Forms.CheckBox MemoPriorityDisp_chk;
        private System.Windows.Forms.CheckBox MemoLock_chk;
        private System.Windows.Forms.Button Cont_TestOff_bt;
        private System.Windows.Forms.RadioButton SelectTest_10_rd;
        private System.Windows.Forms.RadioButton SelectTest_09_rd;
        private System.Windows.Forms.RadioButton SelectTest_08_rd;
        private System.Windows.Forms.RadioButton SelectTest_07_rd;
        private System.Windows.Forms.RadioButton SelectTest_06_rd;
        private System.Windows.Forms.RadioButton SelectTest_05_rd;
        private System.Windows.Forms.RadioButton SelectTest_04_rd;
        private System.Windows.Forms.RadioButton SelectTest_03_rd;
        private System.Windows.Forms.RadioButton SelectTest_02_rd;
        private System.Windows.Forms.RadioButton SelectTest_01_rd;
        private System.Windows.Forms.Button Cont_TestOn_bt;
        private System.Windows.Forms.Button Cont_Cls_bt;
        private System.Windows.Forms.GroupBox t0xxCsvFile_gb;
        private System.Windows.Forms.Button t0xxCsvFile_bt;
        private System.Windows.Forms.Label t0xxCsvFile_lbl;
        private System.Windows.Forms.Label DirectWrite_lbl;
        private System.Windows.Forms.Button DirectRead_bt;
        private System.Windows.Forms.ListBox ConnectTbl_lst;
        private System.Windows.Forms.Button Set_AddrList_bt;
        private System.Windows.Forms.Button IpAddr_Del_bt;
        private System.Windows.Forms.Label PswIfSpec_lbl;
        private System.Windows.Forms.Label UnitVer_no_lbl;
        private System.Windows.Forms.Label UnitSerial_no_lbl;
        private System.Windows.Forms.Label PswIfVer_lbl;
        private System.Windows.Forms.Label PswIfSer_lbl;
        private System.Windows.Forms.TextBox t0xxFolerName_txt;
        private System.Windows.Forms.GroupBox ConFolder_gb;
        private System.Windows.Forms.RadioButton t0xxFolerName_rd;
        private System.Windows.Forms.RadioButton EditFolerName_rd;
        private System.Windows.Forms.ComboBox CommSend_cmb;
        private System.Windows.Forms.Button Cont_OutputOn_bt;
        private System.Windows.Forms.Button CommSend_bt;
        private System.Windows.Forms.Button Cont_OutputOff_bt;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button Cont_MeasWatt_bt;
        private System.Windows.Forms.Button Cont_MeasCurr_bt;
        private System.Windows.Forms.Button Cont_MeasVolt_bt;
        private System.Windows.Forms.ListBox Message_lst;
        private System.Windows.Forms.Button Cont_SetCurr_bt;
        private System.Windows.Forms.TextBox Cont_SetCurr_txt;
        private System.Windows.Forms.Button Cont_SetVolt_bt;
        private System.Windows.Forms.TextBox Cont_SetVolt_txt;
        private System.Windows.Forms.Button Cont_Error_bt;
        private System.Windows.Forms.GroupBox RunTestNumber_gb;
        private System.Windows.Forms.Button Update_PswMemory_bt;
        private System.Windows.Forms.Button AllClear_PswMemory_bt;
        private System.Windows.Forms.Button OpenDebug_bt;
        private System.Windows.Forms.PictureBox GraphView_pbx;
        private System.Windows.Forms.GroupBox Graph_Preview_gb;
        private System.Windows.Forms.Label Graph_Ovp_lbl;
        private System.Windows.Forms.Button Graph_Update_bt;
        private System.Windows.Forms.RadioButton Graph_Time_rd;
        private System.Windows.Forms.RadioButton Graph_Step_rd;
        private System.Windows.Forms.Label Graph_Curr_txt;
        private System.Windows.Forms.Label Graph_Volt_txt;
        private System.Windows.Forms.Label Graph_Curr_lbl;
        private System.Windows.Forms.Label Graph_Ocp_lbl;
        private System.Windows.Forms.Label Graph_Volt_lbl;
        private System.Windows.Forms.Label Graph_Step_txt;
        private System.Windows.Forms.Label Graph_Step_lbl;
        private System.Windows.Forms.Label Graph_Time_txt;
        private System.Windows.Forms.Label Graph_Time_lbl;
        private System.Windows.Forms.Label Graph_Ovp_txt;
        private System.Windows.Forms.Label Graph_Ocp_txt;
        private System.Windows.Forms.Label Graph_Unit_lbl;
        private System.Windows.Forms.Label Graph_Sec_txt;
        private System.Windows.Forms.Label Graph_End_txt;
        private System.Windows.Forms.Label Graph_Start_txt;
        private System.Windows.Forms.Label Graph_End_lbl;
        private System.Windows.Forms.Label Graph_Start_lbl;
        private System.Windows.Forms.CheckBox Graph_Execution_chk;
        private System.Windows.Forms.Button Edit_Check_bt;
        private System.Windows.Forms.Button EditStep_Default_bt;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox StepDataErrorMsg_txt;
        private System.Windows.Forms.Label StepDataErrorMsg_lbl;
        private System.Windows.Forms.Button Cycle_End_bt;
        private System.Windows.Forms.Label VersionName_lbl;
        private System.Windows.Forms.Label VersionNumber_lbl;
        private System.Windows.Forms.Label Graph_C100p_lbl;
        private System.Windows.Forms.Label Graph_V100p_lbl;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox LanguageSelect_cmb;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button Debug_ContOn_bt;
        private System.Windows.Forms.Button DebugListSet_bt;
        private System.Windows.Forms.TextBox DebugData_txt;
        private System.Windows.Forms.Button Debug_ManualDataSet_bt;
        private System.Windows.Forms.Label ConnectTbl_lbl;
        private System.Windows.Forms.Label ConnectTblHead_txt;
        private System.Windows.Forms.Button Cont_DeleteResult_bt;
        private System.Windows.Forms.Button Debug_ManualDataNoSet_bt;
        private System.Windows.Forms.Button Cont_Q_TestRun_bt;
        private System.Windows.Forms.Button Cont_Q_TestMode_bt;
        private System.Windows.Forms.GroupBox ConditionDisp_gb;
        private System.Windows.Forms.GroupBox ExecutionRange_gb;
        private System.Windows.Forms.Label Execute_StartMsg_lbl;
        private System.Windows.Forms.CheckBox Graph_Cycle_chk;
        private System.Windows.Forms.Button Cycle_Start_bt;
        private System.Windows.Forms.ComboBox StepData_Point_cmb;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.GroupBox StepData_Point_gb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox StepData_Point_txt;
        private System.Windows.Forms.Label Execute_EndMsg_lbl;
        private System.Windows.Forms.Label Execute_Start_lbl;
        private System.Windows.Forms.Label Execute_End_lbl;
        private System.Windows.Forms.ProgressBar Cont_TestOn_pgb;

        private string[] s_StepDataHeader;
        private string[] s_PswSpecComm;
        private string[] s_PswLimitHeader;
        private string[] s_OptPointList;
        private System.Windows.Forms.RadioButton[] s_SelectMemory_rd;
        private System.Windows.Forms.RadioButton[] s_SelectTest_rd;
        private bool s_ConectState;
        private string s_PointErrNo;
        public int s_Execute_Start;
        public int s_Execute_End;
        public int s_StepListRow;
        private int s_IF_Mode;
        private bool s_ComState;
        private bool s_TcpState;
        private System.Net.Sockets.TcpClient m_TcpClient;
        private System.Net.Sockets.NetworkStream m_NetworkStream;
        public int s_WorkPos488;
        public byte[] s_WorkBuf488;
        public byte[] s_ReadByteData;
        public int s_CondMemo_txt_W;
        public int s_CondMemo_txt_H;
        private System.Drawing.Graphics s_GraphBVcont;
        private System.Drawing.Pen s_SelectPen;
        private System.Drawing.Bitmap s_GraphDataBoxBmp;
        private GraphViewCls[] s_Gview;
        private int s_LanguageSet;
        private string[,] s_MsgData;
        private string[,] s_ButtonMsg;
    }
}
