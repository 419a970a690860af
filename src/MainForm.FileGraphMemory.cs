/*
 * Saves the step grid as a Shift_JIS CSV file, draws a three-pane preview of voltage, current and
 * output state from that grid, and manages the instrument connection and its ten memory slots. The
 * CSV header comes from the memo text plus the current cycle and display settings. The preview
 * first redraws empty axes, then scales each pane from the largest value in the chosen step range
 * and plots either per step or along accumulated step time. Connecting reads the identity reply,
 * then each spec row's MIN and MAX into PswSpec_dgv, then the slot states; those spec values
 * replace MAX and MIN cells when plotting. Memory reads all pass through one work file in the
 * current directory, which is then copied out or loaded into the grid, so each read overwrites the
 * previous one.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Management;


namespace PSW_TestMode_Writing
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		//*************************************************************
		//ファイル操作

		private bool Save_StepListCsvFile( bool mode , string fname )
		{
			// Returns true only when the header and every row were written; either catch leaves it
			// false.
			bool ret = false;

			// The outer catch covers failure to create the writer (message 42); the inner one
			// covers failures while writing (message 43). When s_LanguageSet is 1 the table
			// message plus the file name is shown, otherwise the exception text.
			try
			{
				//フルパス：ファイル名
				System.IO.StreamWriter	fp = new System.IO.StreamWriter( fname , false , System.Text.Encoding.GetEncoding("shift_jis"));
				// The writer was opened with append false, so an existing file is replaced.
				try
				{
					// With the lock on, the memo text itself becomes the header; otherwise memo
					// lines are wrapped as "memo," records followed by the generated header lines.
					if( MemoLock_chk.Checked )
					{
						Set_MemoLockHeader( fp );
					}
					else
					{
						Set_StandardHeader( fp );
					}

					// The last grid row is not written.
					int		lastR = StepList_dgv.Rows.Count - 1;
					for( int r = 0 ; r < lastR ; r++ )
					{
						// Each record is the 1-based row number followed by every column; row 0
						// with cells A and B becomes "1,A,B".
						string bff = ( r + 1 ).ToString().Trim();	//行数
						for( int c = 0 ; c < StepList_dgv.ColumnCount ; c++ )
						{
							bff = bff + "," + Get_DataGridViewStr(c,r,StepList_dgv);	//各行のスペックデータ
						}
						fp.WriteLine( bff );
					}

					// Only when mode is true do the folder and file name boxes take the saved
					// path.
					if( mode ) Set_FileName( fname );

					ret = true;
				}
				catch (System.Exception e)
				{
					if( s_LanguageSet == 1 )	Disp_ErrorMsg( 0 , s_MsgData[43,s_LanguageSet] + fname );
					else						Disp_ErrorMsg( 0 , e.Message );
				}
				fp.Close();
			}
			catch (System.Exception e)
			{
				if( s_LanguageSet == 1 )	Disp_ErrorMsg( 0 , s_MsgData[42,s_LanguageSet] + fname );
				else						Disp_ErrorMsg( 0 , e.Message );
			}
			return ret;
		}

		/// <summary>
		/// Header order is memo records, the DisplayItems line, the CycleItems title line, the
		/// Cycle values line, then the column title line.
		/// </summary>
		public void Set_StandardHeader( System.IO.StreamWriter fp )
		{
			//メモ欄：ヘッダ

			string	bff = CondMemo_txt.Text.Replace("\r\n" , "\n" );		//テキスト内の「CR+LF表記」を「LF表記」にする。
			string	message = bff;
			string[] lines = message.Split('\n');							//「LF表記」で行を切る。
			for( int i = 0 ; i < lines.Length ; i++ )
			{
				string strLines = lines[i];									//行
				// Only the comma case is quoted; a memo line "a,b" is written as memo,"a,b"
				// followed by the padding fields.
				if( 0 <= strLines.IndexOf(",") ) strLines = "\"" + strLines + "\"";	//行内にCSV区切りがあったら「"」で囲む。
				fp.WriteLine( "memo," + strLines + ",,,,,,,,,,,," );		//ヘッダ部設定
				// Split on a text that ends with a newline gives a trailing empty entry. It is still
				// written, as a last empty memo record, so the memo read back ends with the same
				// newline, and the loop ends there; empty lines in the middle are kept as memo lines.
				if( lines[i] == ""  &&  lines.Length <= i + 1 ) break;		//最後尾の「""」は外す。
			}

			//表示項目記入
			fp.WriteLine( Get_DisplayItemsFormat() );		//VI / PI / VP表示設定

			//[サイクル動作]：
			fp.WriteLine( "CycleItems,Number,Start Step,End Step,,,,,,,,,," );	//Cycle ON/OFF

			//フォーマット記入
			fp.WriteLine( Get_CycleFormat() );

			//列タイトル記入
			string	bff2 = s_StepDataHeader[0];
			// Starts at 1 because entry 0 seeded the buffer, so no leading comma is produced.
			for( int i = 1 ; i < s_StepDataHeader.Length ; i++ )
			{
				bff2 = bff2 + "," + s_StepDataHeader[i];	//データ
			}
			fp.WriteLine( bff2 );
		}

		/// <summary>
		/// Memo lines are written as they stand, except that the first line containing "cycle," or
		/// "displayitems," (any case) is replaced by the current settings line. Each format is
		/// cleared once written, so later matching lines are dropped, and a format never matched is
		/// appended after the memo.
		/// </summary>
		public void Set_MemoLockHeader( System.IO.StreamWriter fp )
		{
			//メモ欄：ヘッダをロックするバージョン。
			//		  Memoテキストがヘッダ内容と合っているか判別し、合致行は除く。

			string	cycleFormat		= Get_CycleFormat();
			string	displayFormat	= Get_DisplayItemsFormat();

			string	bff = CondMemo_txt.Text.Replace("\r\n" , "\n" );		//テキスト内の「CR+LF表記」を「LF表記」にする。
			// Stray lone CR characters are removed so they do not end up inside a written line.
			string	message = bff.Replace("\r" , "" );						//テキスト内の「CR表記」を改行なしにする。

			string[] lines = message.Split('\n');							//「LF表記」で行を切る。
			for( int i = 0 ; i < lines.Length ; i++ )
			{
				// Lower-casing only affects the match; unmatched lines are written from the
				// original text.
				string	strLines = lines[i].ToLower();
				if( 0 <= strLines.IndexOf("cycle,") )
				{
					if( 0 < cycleFormat.Length ) fp.WriteLine( cycleFormat );
					cycleFormat = "";
				}else if( 0 <= strLines.IndexOf("displayitems,") ){
					if( 0 < displayFormat.Length ) fp.WriteLine( displayFormat );
					displayFormat = "";
				}else{
					fp.WriteLine( lines[i] );
				}
			}

			//***** cycleFormat	表示項目書き込み

			if( 0 < cycleFormat.Length )  fp.WriteLine( cycleFormat );

			//***** displayFormat	表示項目書き込み

			if( 0 < displayFormat.Length ) fp.WriteLine( displayFormat );
		}

		/// <summary>
		/// Example: "C:\data\a.csv" puts "C:\data" in the folder box and "a.csv" in the file box.
		/// </summary>
		public void Set_FileName( string fname )
		{
			// The path is split at its last '\' or '/'. A path with neither gives p = -1, and
			// Substring(0,-1) throws.
			int	p = fname.LastIndexOfAny(@"\/".ToCharArray());
			EditFolerName_txt.Text	= fname.Substring(0,p);
			EditFileName_txt.Text	= fname.Substring(p+1);
		}

		public string Get_CycleFormat() 
		{
			// Example: cycle count 3, start 2, end 5 gives "Cycle,3,2,5" followed by empty padding
			// fields.
			return "Cycle," + 
					CondCycle_nud.Value.ToString().Trim()	+ "," + 
					Cycle_Start_nud.Value.ToString().Trim()	+ "," + 
					Cycle_End_nud.Value.ToString().Trim()	+ ",,,,,,,,,,";
		}

		public string Get_DisplayItemsFormat() 
		{
			// VI is the default; the VP check runs last, so VP wins if both PI and VP report
			// checked.
			string	viString = "VI";
			if( CondPI_rd.Checked ){ viString = "PI"; }
			if( CondVP_rd.Checked ){ viString = "VP"; }
			return "DisplayItems," + viString + ",,,,,,,,,,,,";			//VI / PI / VP表示設定
		}

		/// <summary>
		/// Returns the chosen full path, or "" when the dialog is cancelled; mode 1 selects title
		/// message 48, any other value message 22.
		/// </summary>
		public string Open_CsvFilename(int mode , string fpath , string fname )
		{
			//フルパス：ファイル名

			OpenFileDialog ofile = new OpenFileDialog();

			ofile.FileName   = fname;										//初期ファイル名
			ofile.InitialDirectory = fpath;									//ファイル選択のディレクトリパス。
			ofile.Filter = s_MsgData[ 21 , s_LanguageSet ];
			ofile.FilterIndex = 1;
			if( mode == 1 ) ofile.Title = s_MsgData[48 , s_LanguageSet ];		//オープン時はCapが付く。
			else			ofile.Title = s_MsgData[22 , s_LanguageSet ];
			// RestoreDirectory puts the process current directory back, which WorkDataFileName and
			// TstDataFileName depend on.
			ofile.RestoreDirectory = true;
			ofile.CheckFileExists = true;
			ofile.CheckPathExists = true;

			if( ofile.ShowDialog() == DialogResult.OK )
			{
				return( ofile.FileName.ToString() );
			}
			return( "" );
		}

		/// <summary>
		/// Returns "" on cancel; OverwritePrompt asks before an existing file is replaced.
		/// </summary>
		private string Save_CsvFilename(string path , string fname )
		{
			//フルパス：ファイル名

			SaveFileDialog sfile = new SaveFileDialog();

			sfile.FileName   = fname;										//初期ファイル名
			sfile.InitialDirectory = path;									//ファイル選択のディレクトリパス。
			sfile.Filter = s_MsgData[ 21 , s_LanguageSet ];
			sfile.FilterIndex = 1;
			sfile.Title = s_MsgData[ 23 , s_LanguageSet ];
			sfile.RestoreDirectory = true;
			sfile.OverwritePrompt = true;
			sfile.CheckPathExists = true;
			if( sfile.ShowDialog() == DialogResult.OK )
			{
				return sfile.FileName;
			}

			return( "" );
		}

		/// <summary>
		/// fname is replaced only when the dialog returns OK; on cancel it keeps the caller's array
		/// and false is returned.
		/// </summary>
		public bool Open_t0xxFilename( string fpath , ref string[] fname )
		{
			//フルパス：ファイル名

			OpenFileDialog ofile = new OpenFileDialog();

			ofile.FileName   = "";								//初期ファイル名
			ofile.InitialDirectory = fpath;						//ファイル選択のディレクトリパス。
			ofile.Filter = s_MsgData[ 47 , s_LanguageSet ];
			ofile.FilterIndex = 1;
			ofile.Title = s_MsgData[48 , s_LanguageSet ];		//オープン時はCapが付く。
			ofile.RestoreDirectory = true;
			ofile.CheckFileExists = true;
			ofile.CheckPathExists = true;
			ofile.Multiselect = true;							
			if( ofile.ShowDialog() == DialogResult.OK )
			{
				fname = ofile.FileNames;
				return true;
			}

			return false;
		}


		//***************************************************************
		//グラフ表示

		private void Init_GraphPreview()
		{
			// The picture box and its backing bitmap are 835 by 400 pixels; the graph rectangles
			// below are placed inside it.
			int		gW = 835;		//コマンド内で収めるサイズ
			int		gH = 400;

			GraphView_pbx.Width		= gW;
			GraphView_pbx.Height	= gH;

			//描画バッファ
			s_GraphDataBoxBmp = new Bitmap( gW , gH );
			s_SelectPen		= new Pen( Color.Black , 1.0f );
			s_GraphBVcont	= Graphics.FromImage( s_GraphDataBoxBmp );
			GraphView_pbx.Image = s_GraphDataBoxBmp;
			// Three panes: index 0 voltage, 1 current, 2 output on/off.
			s_Gview = new GraphViewCls[3];
			for( int i = 0 ; i < s_Gview.Length ; i++ )
			{
				s_Gview[i] = new GraphViewCls();
			}

			int	xp = 60;			//グラフの左余白
			int	yp = 15;			//上余白
			gW     = 750;			//グラフの横幅
			gH     = 120;			//グラフの縦幅

			// Arguments here are (60, 135, 810, 15): left, lower and right edges, then the top
			// edge.
			s_Gview[0].Init_XyPos(xp, yp + gH, xp + gW, yp );
			// A 25-pixel gap separates the panes, so pane 1 spans y 160 to 280 and pane 2, only 48
			// high, spans 305 to 353.
			yp     = yp + gH + 25;				//次のグラフの上端と下端
			s_Gview[1].Init_XyPos(xp, yp + gH, xp + gW, yp );
			yp     = yp + gH + 25;				//次のグラフの上端と下端
			gH     = 48;
			s_Gview[2].Init_XyPos(xp, yp + gH, xp + gW, yp );

			// Draws the empty axes right away so the box is not blank before any preview is
			// requested.
			Draw_DataGrap();
		}

		private void Draw_DataGrap()
		{
			//----- グラフ背景の描画
			GraphPaint( 0.0 ,   0.0 , GraphView_pbx.Width , GraphView_pbx.Height , 0 , 7 );
			double	gx , gy , gw , gh , bias;
			string msg = "";
			int		strCor = DROW_PEN_VOLT;
			// Panes 0 and 1 share one layout: horizontal grid lines at 20, 45, 70 and 95 pixels
			// below the top, and vertical lines every 75 pixels from 75 to 675.
			for( int gr = 0 ; gr < 2 ; gr++ )
			{
				s_Gview[gr].Get_AreaPos( out gx , out gy , out gw , out gh );
				GraphPaint( gx - 1 ,   gy - 1 , gw - gx + 2 , gh - gy + 2 , 1 , 0 );

				bias = 20;
				for( double lx = 0 ; lx < 90 ; lx += 25 )
				{
					GraphLine( gx , gy + lx + bias , gw , gy + lx + bias , 11 , 9 );
				}
				for( double ly = 75 ; ly < 730 ; ly += 75 )
				{
					GraphLine( gx + ly , gy , gx + ly , gh , 11 , 9 );
				}

				bias = 13;
				for( double ly = 0 ; ly < 110 ; ly += 25 )
				{
					// Labels run 100%, 75%, 50%, 25%, 0% downward; x is shifted left by 8 pixels
					// per character, so "100%" sits 35 pixels left of the pane.
					msg = ((int)(100 - ly)).ToString() + "%";
					msg = msg.Trim();							//前の空白を除く
					GraphStringSet( (int)gx-msg.Length*8-3 , 
									(int)(gy+ly+bias) , 
									strCor , 0 , 10 , msg );
				}
				// The first graph uses the voltage pen colour; the second uses the current pen
				// colour.
				strCor = DROW_PEN_CURR;
			}

			//Cycle線
			strCor = DROW_PEN_OUTP;
			// The output pane has two level lines, ON at 8 and OFF at 40 pixels below its top.
			s_Gview[2].Get_AreaPos( out gx , out gy , out gw , out gh );
			GraphPaint( gx - 1 ,   gy - 1 , gw - gx + 2 , gh - gy + 2 , 1 , 0 );
			bias = 8;
			GraphLine( gx , gy + bias , gw , gy + bias , 11 , 9 );
			GraphStringSet( (int)gx-30 , 
							(int)(gy+bias-5) , 
							strCor , 0 , 10 , "ON" );
			bias = 40;
			GraphLine( gx , gy + bias , gw , gy + bias , 11 , 9 );
			GraphStringSet( (int)gx-30 , 
							(int)(gy+bias-5) , 
							strCor , 0 , 10 , "OFF" );

			for( double ly = 75 ; ly < 730 ; ly += 75 )
			{
				GraphLine( gx + ly , gy , gx + ly , gh , 11 , 9 );
			}

			bias = 0;
			// Eleven x labels 0% to 100%, 75 pixels apart, so 100% lands at gx + 750, the pane's
			// right edge; each is centred by moving 4 pixels left per character.
			for( double ly = 0 ; ly < 105 ; ly += 10 )
			{
				msg = (ly.ToString() + "%").Trim();		//前の空白を除く
				GraphStringSet( (int)(gx+bias)-(msg.Length*4) , 
				                (int)(gh+ 5 ) , 
				                1 , 0 , 10 , msg );
				bias += 75;		//xポットの開始位置余白
			}

			Draw_GraphUnitMassage();

			//ステップ情報消去
			Graph_Ovp_txt.Text 		= "0";
			Graph_Volt_txt.Text 	= "0";
			Graph_Ocp_txt.Text 		= "0";
			Graph_Curr_txt.Text 	= "0";
			Graph_Start_txt.Text 	= "0";
			Graph_End_txt.Text 		= "0";
			Graph_Step_txt.Text 	= "0";
			Graph_Time_txt.Text 	= "0:00:00";
			Graph_Sec_txt.Text 		= "0";
		}

		private void Draw_GraphUnitMassage()
		{
			// Axis titles are placed 50 pixels left of each pane, after a 14-pixel-wide strip
			// there is cleared so a previous title does not show through.
			int		diff = 50;		//上下左右の余白
			double	x0 , y1 , x1 , y0;
			string	msg;

			//----- シグナル数値x軸のタイトル
			msg    = s_ButtonMsg[ 59 , s_LanguageSet ];
			int		strCor = DROW_PEN_VOLT;
			for( int gr = 0 ; gr < 2 ; gr++ )
			{
				s_Gview[gr].Get_AreaPos( out x0 , out y0 , out x1 , out y1 );
				GraphPaint( (int)x0-diff,  (int)y0,   14, y1-y0-5 ,0 , 7 );
				GraphStringSet( (int)x0-diff, 
				                (int)y1-25, 
				                strCor , 4 , 10 , msg );
				// The first pass used message 59 and the voltage colour; from here the second pass
				// uses message 60 and the current colour.
				msg    = s_ButtonMsg[ 60 , s_LanguageSet ];
				strCor = DROW_PEN_CURR;
			}

			//----- Cycle Y軸の項目名
			strCor = DROW_PEN_OUTP;
			s_Gview[2].Get_AreaPos( out x0 , out y0 , out x1 , out y1 );
			GraphPaint( (int)x0-diff,  (int)y0,   14, y1-y0-5 ,0 , 7 );
			GraphStringSet( (int)x0-diff, 
			                (int)y1-11, 
			                strCor , 4 , 10 , s_ButtonMsg[ 61 , s_LanguageSet ] );

			//----- X軸の項目名
			GraphPaint( (int)x0+360, (int)y1+  23,  150,14, 0 , 7 );
			// The x-axis title follows the Time/Step choice: message 62 for time, 63 for step.
			if( Graph_Time_rd.Checked )
			{
				GraphStringSet( (int)x0+360, 
				                (int)y1+  23, 
				                1 , 0 , 10 , s_ButtonMsg[ 62 , s_LanguageSet ] );
			}else{
				GraphStringSet( (int)x0+360, 
				                (int)y1+  23, 
				                1 , 0 , 10 , s_ButtonMsg[ 63 , s_LanguageSet ] );
			}

			GraphView_pbx.Refresh();
		}

		/// <summary>
		/// The Execution and Cycle range boxes exclude each other; clicking one clears the other.
		/// </summary>
		private void Graph_Execution_chk_Click(object sender, System.EventArgs e)
		{
			Graph_Cycle_chk.Checked = false;
		}

		private void Graph_Cycle_chk_Click(object sender, System.EventArgs e)
		{
			Graph_Execution_chk.Checked = false;
		}

		private void Graph_Update_bt_Click(object sender, System.EventArgs e)
		{
			Draw_GraphDataPreview();
		}

		/// <summary>
		/// Redraws empty axes, validates the step list, picks a row range, fills the summary boxes,
		/// scales the panes, then draws the lines. A validation failure switches to tab 3 and draws
		/// nothing else.
		/// </summary>
		private void Draw_GraphDataPreview()
		{
			double	x_min , x_max;

			//----- 範囲0%を描画
			Draw_DataGrap();

			//----- データ値チェック
			int		lim = Check_StepListFormat(1);
			if( 0 < lim ){ tabControl1.SelectedIndex = 3; return; }

			//----- グラフを描く範囲の設定
			int		lastR = StepList_dgv.Rows.Count - 1;
			int		st = 0;					//開始位置
			// By default the range is every written row, from 0 to the last row before the
			// excluded final grid row.
			int		et = lastR-1;			//終端位置

			if( Graph_Execution_chk.Checked )
			{
				st = s_Execute_Start - 1;
				et = s_Execute_End   - 1;
			}
			// Checked after the Execution range, so a Cycle range overrides it if both were set.
			if( Graph_Cycle_chk.Checked )
			{
				st = (int)Cycle_Start_nud.Value - 1;
				et = (int)Cycle_End_nud.Value   - 1;
			}

			int		gst = st;				//MaxMin計算開始位置
			int		get = et;

			Graph_Start_txt.Text = ( st + 1 ).ToString();		//開始位置
			Graph_End_txt.Text   = ( et + 1 ).ToString();		//終了位置

			double	temp = 0;
			x_min = 0;
			x_max = 0;
			// Sums step times up to et: x_min is the time before row st begins and x_max the time
			// at the end of row et. Example: times 2, 3, 5 with st 1 and et 2 give x_min 2 and
			// x_max 10, an 8-second span.
			for( int r = 0 ; r <= get ; r++ )
			{
				if( st == r ) x_min = temp;
				temp   += Get_StepTimeData(r);
				if( et == r ) x_max = temp;
			}
			Graph_Step_txt.Text = ( et - st + 1 ).ToString();			//選択ステップ数

			temp = x_max - x_min;										//時間に更新
			Graph_Sec_txt.Text = temp.ToString("F1");					//時間再計算

			//時間修正
			ulong tm  = (ulong)temp;
			ulong tmS = tm % 60;
			tm -= tmS;
			tm /= 60;
			ulong tmM = tm % 60;
			tm -= tmM;
			tm /= 60;
			ulong tmH = tm;
			Graph_Time_txt.Text = tmH.ToString() + ":" + tmM.ToString("00") + ":" + tmS.ToString("00");

			// In step mode the x axis is step numbers instead, spanning st to et + 1 so the last
			// step has width.
			if( Graph_Step_rd.Checked )
			{
				x_min = st;
				x_max = et + 1;
			}

			//----- グラフのスケール算出
			double	temp_Max = 0;
			temp_Max = GetMax_DataGridView( 3 , 0 , gst , get );
			Graph_Volt_txt.Text = temp_Max.ToString();		//最大値記入
			// The y range is 20% above the largest value, leaving headroom above the top line; the
			// pane is rescaled before the too-small check, which then stops all drawing.
			s_Gview[0].Init_XyData( x_min , 0.0 , x_max , temp_Max * 1.20 );
			if( temp_Max < 0.01 )
			{
				Disp_ErrorMsg( 0 , 24 );		//グラフ表示が異常
				return;
			}

			temp_Max = GetMax_DataGridView( 4 , 1 , gst , get );
			Graph_Curr_txt.Text = temp_Max.ToString();		//最大値記入
			s_Gview[1].Init_XyData( x_min , 0.0 , x_max , temp_Max * 1.20 );
			if( temp_Max < 0.001 )
			{
				Disp_ErrorMsg( 0 , 25 );		//グラフ表示が異常
				return;
			}

			temp_Max = GetMax_DataGridView( 5 , 2 , gst , get );
			Graph_Ovp_txt.Text = temp_Max.ToString();		//最大値記入
			temp_Max = GetMax_DataGridView( 6 , 3 , gst , get );
			Graph_Ocp_txt.Text = temp_Max.ToString();		//最大値記入

			// The output pane maps OFF to 0 and ON to 1, with a 0.25 margin on each side.
			s_Gview[2].Init_XyData( x_min , -0.25 , x_max , 1.25 );

			//OVP/OCP線の描画
			if( s_ConectState )
			{
				Draw_SelectDataLine( 5, 2, 0, 1, DROW_PEN_OVP, gst );
				Draw_SelectDataLine( 6, 3, 1, 1, DROW_PEN_OCP, gst );
			}

			//データ線の描画
			Draw_SelectDataLine( 3, 0, 0, 1, DROW_PEN_VOLT, gst );		//Volt
			Draw_SelectDataLine( 4, 1, 1, 1, DROW_PEN_CURR, gst );		//Curr
			Draw_SelectDataLine( 1, 0, 2, 2, DROW_PEN_OUTP, gst );		//Mode

			GraphView_pbx.Refresh();
		}

		/// <summary>
		/// Returns the largest numeric value in column col over rows st to et, counting only rows
		/// whose option code is at most OPT_CODE_NONE. MAX and MIN cells take the spec values from
		/// PswSpec_dgv row lim; unparsable cells are skipped. The result starts at 0, so an empty
		/// range or only negative values gives 0.
		/// </summary>
		private double GetMax_DataGridView( int col , int lim , int st , int et )
		{
			string pMin	= Get_DataGridViewStr( 1 , lim , PswSpec_dgv );
			string pMax = Get_DataGridViewStr( 2 , lim , PswSpec_dgv );

			double	temp = 0;		//MaxMin計算用
			double	dat  = 0;
			for( int r = st ; r <= et ; r++ )
			{
				if( Get_OptionCode(Get_DataGridViewStr( 0 , r , StepList_dgv )) <= OPT_CODE_NONE )
				{
					string	str = Get_DataGridViewStr(col,r,StepList_dgv).ToUpper();
					if(	str == "MAX" ) str = pMax;
					else if( str == "MIN" )	str = pMin;

					if( double.TryParse( str , out dat ) )
					{
						if( temp < dat ) temp = dat;		//最大値獲得
					}
				}
			}
			return temp;
		}

		/// <summary>
		/// col is the step-list column, lim the spec row for MAX/MIN, gr the pane, and line and cor
		/// the pen settings passed to GraphLine.
		/// </summary>
		private void Draw_SelectDataLine(int col , int lim , int gr , int line , int cor , int st )
		{
			if( Graph_Step_rd.Checked )
			{
				Draw_StepDataLine( col, lim, gr, line, cor, st );
			}else{
				Draw_TimeDataLine( col, lim, gr, line, cor, st );
			}
		}

		/// <summary>
		/// Plots every row from row 0, with row r ending at x = r + 1. Vertical risers are
		/// suppressed until after row st, so nothing joins the line to values before the range;
		/// horizontal runs are drawn whenever Chk_X_Line reports one.
		/// </summary>
		private void Draw_StepDataLine(int col , int lim , int gr , int line , int cor , int st )
		{
			//*** step毎のグラス描画 ****

			string pMin	= Get_DataGridViewStr( 1 , lim , PswSpec_dgv );
			string pMax = Get_DataGridViewStr( 2 , lim , PswSpec_dgv );

			double	x , y , y_bf , y_in;
			double	gx , gy , gw , gh;

			x = 0;
			y = 0;
			y_bf = 0;

			// Without spec data (not connected) MIN becomes -1 and MAX 10000.
			if( pMin == "" ){
				pMin = "-1";
				pMax = "10000";
			}

			//*** 描画-1
			string	str = Get_DataGridViewStr(col,0,StepList_dgv).ToUpper();
			if(	str == "MAX" ) str = pMax;
			else if( str == "MIN" )	str = pMin;
			else if( str == "ON" )	str = "1";
			else if( str == "OFF" )	str = "0";
			// Row 0 gives the starting level at x = 0, so the first step draws from a known value.
			if( double.TryParse( str , out y_bf ))
			{
				s_Gview[gr].Get_XyDot(	x , y_bf , out gx , out gy );		//開始点
				y = y_bf;
			}

			x = 1.0;
			bool	flag = true;
			for( int r = 0 ; r < StepList_dgv.Rows.Count - 1 ; r++ )
			{
				str = Get_DataGridViewStr(col,r,StepList_dgv).ToUpper();
				if(	str == "MAX" ) str = pMax;
				else if( str == "MIN" )	str = pMin;
				else if( str == "ON" )	str = "1";
				else if( str == "OFF" )	str = "0";
				// A cell that does not parse keeps the previous y, continuing the line at its old
				// level.
				if( double.TryParse( str , out y_in ))
				{
					y = y_in;
				}

				if( s_Gview[gr].Get_XyLine( x , y , out gx , out gy , out gw , out gh ))
				{
					if( !flag ) GraphLine( gx , gy , gx , gh , line , cor );
				}
				if( s_Gview[gr].Chk_X_Line() )
				{
					GraphLine( gx , gh , gw , gh , line , cor );
				}

				if( st == r ) flag = false;
				x ++;
			}
		}

		/// <summary>
		/// Same plotting as Draw_StepDataLine, but x grows by each row's step time, so row r ends
		/// at the accumulated time through r, matching the x_min/x_max from Draw_GraphDataPreview.
		/// </summary>
		private void Draw_TimeDataLine(int col , int lim , int gr , int line , int cor , int st )
		{
			//*** step毎のグラス描画 ****

			string pMin	= Get_DataGridViewStr( 1 , lim , PswSpec_dgv );
			string pMax = Get_DataGridViewStr( 2 , lim , PswSpec_dgv );

			double	x , y , y_bf , y_in;
			double	gx , gy , gw , gh;

			x = 0;
			y = 0;
			y_bf = 0;

			if( pMin == "" ){
				pMin = "-1";
				pMax = "10000";
			}

			//*** 描画-1
			string	str = Get_DataGridViewStr(col,0,StepList_dgv).ToUpper();
			if(	str == "MAX" ) str = pMax;
			else if( str == "MIN" )	str = pMin;
			else if( str == "ON" )	str = "1";
			else if( str == "OFF" )	str = "0";
			if( double.TryParse( str , out y_bf ))
			{
				s_Gview[gr].Get_XyDot(	x , y_bf , out gx , out gy );		//開始点
				y = y_bf;
			}

			bool	flag = true;
			for( int r = 0 ; r < StepList_dgv.Rows.Count - 1; r++ )
			{
				x += Get_StepTimeData( r );

				str = Get_DataGridViewStr(col,r,StepList_dgv).ToUpper();
				if(	str == "MAX" ) str = pMax;
				else if( str == "MIN" )	str = pMin;
				else if( str == "ON" )	str = "1";
				else if( str == "OFF" )	str = "0";
				if( double.TryParse( str , out y_in ))
				{
					y = y_in;
				}
				if( s_Gview[gr].Get_XyLine( x , y , out gx , out gy , out gw , out gh ))
				{
					if( !flag ) GraphLine( gx , gy , gx , gh , line , cor );
				}
				if( s_Gview[gr].Chk_X_Line() )
				{
					GraphLine( gx , gh , gw , gh , line , cor );
				}

				// Behaves like the step version: flag clears once row st has been plotted and
				// stays cleared.
				if( st <= r ) flag = false;
			}
		}


		private double Get_StepTimeData( int row )
		{
			double	StepTime = 0;
			string	time = Get_DataGridViewStr( 2 , row , StepList_dgv );		//ステップ時間
			int		chk  = Get_OptionCode( Get_DataGridViewStr( 0 , row , StepList_dgv ) );
			// Option codes from OPT_CODE_LOG up to OPT_CODE_UVP, and codes with a blank time, count
			// as a fixed 0.01 s so the step still takes up width.
			if( chk >= OPT_CODE_LOG ) 
			{
				if( chk < OPT_CODE_UVP ) 			return 0.01;
				if( time == "" ) 					return 0.01;
			}

			// A time that does not parse leaves StepTime at 0, so such a step takes no width.
			double.TryParse( time , out StepTime );

			return StepTime;
		}


		private void Close_bt_Click(object sender, System.EventArgs e)
		{
			ClosePort();
		}

		/// <summary>
		/// Clears the unit labels and both spec and memory tables, closes both serial and socket
		/// links, then resets the mode and connection flag before updating control states.
		/// </summary>
		private void ClosePort()
		{
			UnitName_lbl.Text = "";
			UnitSerial_no_lbl.Text = "";
			UnitVer_no_lbl.Text = "";
			Init_PswSpecTable();
			Init_PswMemoryTable();

			Close_SerialPort();
			SocketClose();

			Lan_ReciveData_lst.Items.Clear();
			s_IF_Mode = 0;
			s_ConectState = false;
			Set_EnableGroup();
		}

		private void Open_bt_Click(object sender, System.EventArgs e)
		{
			// Disabling first and then pumping messages discards clicks queued while this one is
			// handled.
			Open_bt.Enabled = false;			//多重処理は無視させる。

			Application.DoEvents();				//他のボタン処理を受付
	
			UnitName_lbl.Text = "";
			UnitSerial_no_lbl.Text = "";
			UnitVer_no_lbl.Text = "";
			s_ComState = false;

			if( Connect_Usb_rd.Checked )
			{
				// s_IF_Mode is the value returned by SerialOpen; LAN sets 2 on success or 0.
				s_IF_Mode = SerialOpen(115200);
			}

			if( Connect_Lan_rd.Checked )
			{
				string	ipadd = "";
				// A list entry supplies the address from its first 15 characters with spaces
				// removed, so entries must be at least 15 characters long; otherwise the address
				// is built from the four number boxes.
				if( 0 <= ConnectTbl_lst.SelectedIndex ) ipadd = ConnectTbl_lst.Text.ToString().Substring( 0 , 15 ).Replace(" ","");
				else ipadd = IpAddr_0_nud.Value.ToString("##0") + "." +
							 IpAddr_1_nud.Value.ToString("##0") + "." +
							 IpAddr_2_nud.Value.ToString("##0") + "." +
							 IpAddr_3_nud.Value.ToString("##0");

				s_IF_Mode = ( Open_SocketPort(ipadd,SocketNo_lbl.Text) ? 2 : 0 ) ;
			}

			if( 0 < s_IF_Mode ){
				// A link that opens but does not pass the identity and spec queries is closed
				// again.
				s_ConectState = Set_PswSpecTable();
				
				if( !s_ConectState )
				{
					ClosePort();
					s_IF_Mode = 0;
					Disp_ErrorMsg( 0 , 26 );		//機種情報無効
				}
			}else{
				Disp_ErrorMsg( 0 , 27 );		//ポート異常
			}
			Set_EnableGroup();
		}

		private void Init_PswSpecTable()
		{
			for( int r = 0 ; r < PswSpec_dgv.Rows.Count ; r++ )
			{
				PswSpec_dgv[1,r].Value = "";
				PswSpec_dgv[2,r].Value = "";
			}
		}

		/// <summary>
		/// Clears status, then needs an identity reply of at least four comma fields whose first
		/// field has one of two expected prefixes; fields 1 to 3 fill the name, serial and version
		/// labels. Each spec row is then queried for MIN and MAX, and any empty reply ends with
		/// false. s_PswSpecComm needs an entry for every PswSpec_dgv row.
		/// </summary>
		private bool Set_PswSpecTable()
		{
			Send_IfData( "*CLS" );
			string	bff = Query_IfData( "*IDN?" );
			if( bff.Length == 0 ) return false;

			string[] msg = bff.Split( ',' );
			if( msg.Length < 4 ) return false;									//整合チェック

			if( msg[0].IndexOf("NORRIRIX") < 0  &&  msg[0].IndexOf("GW-") < 0 ) return false;

			UnitName_lbl.Text = msg[1].Trim();
			UnitSerial_no_lbl.Text = msg[2].Trim();
			UnitVer_no_lbl.Text = msg[3].Trim();

			//Pswパラメータ取得
			for( int r = 0 ; r < PswSpec_dgv.Rows.Count ; r++ )
			{
				if( bff.Length == 0 ) break;
				bff = Query_IfData( s_PswSpecComm[r] + "? MIN" );
				if( bff.Length == 0 ) break;
				PswSpec_dgv[ 1 , r ].Value = ModifyPswMemoryStr( bff );

				bff = Query_IfData( s_PswSpecComm[r] + "? MAX" );
				if( bff.Length == 0 ) break;
				PswSpec_dgv[ 2 , r ].Value = ModifyPswMemoryStr( bff );
			}

			// The memory table is read only after all spec queries succeeded, and its result
			// decides the connection.
			if( bff.Length == 0 ) return false;
			return Set_PswMemoryTable();		//コンフィグ対応とする。
		}

		/// <summary>
		/// Removes a leading '+' and adds a trailing space: "+1.00E+01" becomes "1.00E+01 ". The
		/// space does not stop the double.TryParse calls above, which allow trailing white space by
		/// default.
		/// </summary>
		private string ModifyPswMemoryStr( string msg )
		{
			string	str = msg;
			if( msg.Substring(0,1) == "+" ) str = msg.Substring(1);
			return ( str + " " );
		}

		private void Init_PswMemoryTable()
		{
			// The memory table has 10 rows, one per slot.
			for( int r = 0 ; r < 10 ; r++ )
			{
				PswMemory_dgv[0,r].Value = "";
				PswMemory_dgv[1,r].Value = "";
			}
		}

		private bool Set_PswMemoryTable()
		{
			MemoryAccsessON();

			// Seeded non-empty so the loop runs; it stops at the first slot whose state query
			// returns nothing.
			string	bff = "A";						//失敗時に""を入れるため
			for( int r = 1 ; r <= 10 && bff != "" ; r++ )
			{
				bff = Update_PswMemoryTable( r );
			}

			// True only when all 10 slots answered; otherwise the whole table is cleared.
			if( bff != "" ) return true;

			Init_PswMemoryTable();
			return false;
		}

		private void Erase_PswMemory_bt_Click(object sender, System.EventArgs e)
		{
			MemoryAccsessON();

			int		mem = Get_SelectMemory();
			// "##" prints slots 1 to 10 without padding, as "1" to "10".
			string	strM = mem.ToString("##");

			//状態取得
			string	bff = Update_PswMemoryTable( mem );

			// States 1, 2 and 3 mean the slot holds CSV data, TST data or both; any other reply,
			// including "", is refused.
			if( bff == "1" || bff == "2" || bff == "3" )
			{
				if( Disp_QuestionMsg( s_MsgData[28,s_LanguageSet] + strM + s_MsgData[29,s_LanguageSet] ) == DialogResult.Yes )
				{
					Send_IfData( "MEMory:DELete \"" + strM + "\"" );
					// The pause gives the unit time to finish deleting before the slot state is
					// read again.
					Thread.Sleep( 200 );
					Update_PswMemoryTable( mem );
				}
			}else{
				Disp_ErrorMsg( 1 , s_MsgData[30,s_LanguageSet] + strM + s_MsgData[31,s_LanguageSet] );		//無効な選択
			}
		}

		private void AllClear_PswMemory_bt_Click(object sender, System.EventArgs e)
		{
			if( Disp_QuestionMsg( 32 ) == DialogResult.Yes )
			{
				// Disabled during the one-second wait so a second clear cannot be queued.
				AllClear_PswMemory_bt.Enabled = false;
				Send_IfData( "MEMory:DELete:ALL" );
				Thread.Sleep( 1000 );					//フラッシュメモリのクリアー時間が必要。
				Set_PswMemoryTable();
				AllClear_PswMemory_bt.Enabled = true;
			}
		}

		private void Update_PswMemory_bt_Click(object sender, System.EventArgs e)
		{
			Set_PswMemoryTable();
		}

		/// <summary>
		/// Every memory command path calls this first and waits 20 ms after the password command.
		/// </summary>
		private void MemoryAccsessON()
		{
			Send_IfData( "SYSTem:PASSword \"memory\"" );
			Thread.Sleep( 20 );
		}

		/// <summary>
		/// Every memory read writes this file, so each read replaces the previous contents.
		/// </summary>
		private string WorkDataFileName()
		{
			return( Directory.GetCurrentDirectory() + "\\work.dt" );
		}

		private string TstDataFileName()
		{
			return( Directory.GetCurrentDirectory() + "\\tstfile.stg" );
		}

		/// <summary>
		/// mem is 1-based for the command and 0-based for the grid row. State bit 1 marks CSV data
		/// (Y in column 0) and bit 2 TST data (column 1), so "3" shows Y in both and "0" shows N in
		/// both; "" blanks the row.
		/// </summary>
		private string Update_PswMemoryTable( int mem )
		{
			//失敗したら""を返す
			string	bff = Query_IfData( "MEMory:STATe? \"" + mem.ToString("##") + "\"" );
			mem--;

			if( bff == "" )
			{
				PswMemory_dgv[0,mem].Value = "";
				PswMemory_dgv[1,mem].Value = "";

			}else{
				PswMemory_dgv[0,mem].Value = ( ( bff == "1" || bff == "3" ) ? "Y" : "N" );
				PswMemory_dgv[1,mem].Value = ( ( bff == "2" || bff == "3" ) ? "Y" : "N" );
			}

			return bff;		//結果2文字チェック用
		}

		private void DirectRead_bt_Click(object sender, System.EventArgs e)
		{
			MemoryAccsessON();

			//***** CSV_DATA を取得し、csvFileを作る

			int		mem = Get_SelectMemory();
			string	msg = "";
			// The state decides whether a CSV read is allowed; slots without CSV data fail inside
			// Read_PswMemoryData.
			string	sta = Update_PswMemoryTable( mem );		//"1","2","3"
			Read_PswMemoryData( 0 , mem , sta , ref msg );
			s_WorkBuf488 = null;

			if( msg != "" )
			{
				Disp_ErrorMsg( 0 , msg );
				return;
			}

			//***** CSV_DATA を保存
			string	path = EditFolerName_txt.Text.Trim();
			string	name = "";
			// Folder paths shorter than 2 characters fall back to drive "c:" as the dialog's start
			// folder.
			if( path.Length < 2 ) path = "c:";
			name = Save_CsvFilename(path , name );
			// A returned name longer than 2 characters means a file was chosen; a cancel returns
			// "".
			if( 2 < name.Length ) System.IO.File.Copy( WorkDataFileName() , name , true );
		}

		private void t0xxCsvFile_bt_Click(object sender, System.EventArgs e)
		{
			MemoryAccsessON();

			string	folda = SaveFolderSelect( t0xxFolerName_txt.Text );
			if(folda == "" ) return;

			if( !Check_Folder(folda) )
			{
				Disp_ErrorMsg( 0 , folda + s_MsgData[33,s_LanguageSet] );
				return;
			}
			t0xxFolerName_txt.Text = folda;

			// msg is set non-empty at the start of each read and cleared only on success, so each
			// copy happens only for a successful read.
			string	msg = "";
			for( int r = 1 ; r <= 10 ; r++ )
			{
				string	sta = Update_PswMemoryTable( r );		//"1","2","3"
				Read_PswMemoryData( 0 , r , sta , ref msg );	//CSV
				// Each slot can yield up to two files, e.g. slot 3 gives t003.csv and t003.tst;
				// slots without that data type are skipped.
				if( msg == "" ) Copy_Work2t0xxCsvFile( r , ".csv" );

				Read_PswMemoryData( 1 , r , sta , ref msg );	//TST
				if( msg == "" ) Copy_Work2t0xxCsvFile( r , ".tst" );
			}
		}

		private void Copy_Work2t0xxCsvFile( int mem , string exp )
		{
			//名称取得
			string	name = ( "t0" + mem.ToString("00") + exp );
			//書き出し
			try
			{
				// Overwrites existing files of the same name; failures are listed per file and do
				// not stop the other slots.
				System.IO.File.Copy( WorkDataFileName() , t0xxFolerName_txt.Text + "\\" + name , true );
				Add_MessageList( "OK  <= " + name );
			}
			catch
			{
				Add_MessageList( s_MsgData[ 45 , s_LanguageSet ] + " <= " + name );
			}
		}

		private void Read_PswMemory_bt_Click(object sender, System.EventArgs e)
		{
			MemoryAccsessON();

			//***** CSV_DATA を取得してworkFileを作る

			int		mem = Get_SelectMemory();
			string	sta = Update_PswMemoryTable( mem );
			string	msg = "";
			Read_PswMemoryData( 0 , mem , sta , ref msg );
			s_WorkBuf488 = null;
			if( msg != "" )
			{
				Disp_ErrorMsg( 0 , msg );
				return;
			}

			// The work file just written is loaded into the step grid.
			Read_StepListCsvFile( false , WorkDataFileName() );
		}

		/// <summary>
		/// Requests one slot's CSV (mode 0) or TST (mode 1) data and writes the payload to the work
		/// file. msg is set to a stage-specific error before each stage and cleared only after the
		/// file is written, so any early return leaves the failing stage's message.
		/// </summary>
		private void Read_PswMemoryData( int mode , int mem , string str , ref string msg )
		{
			string	fname = "\"" + mem.ToString("##") + "\"";
			s_WorkBuf488 = null;
			msg = s_MsgData[34,s_LanguageSet];

			//***** 転送文書を作る
			switch( mode )
			{
			case 0:		//CSV_DATA
				if(		str != "1" && str != "3" ) return;
				Send_IfData( "MEMory:DATA:CSV? " + fname );		//csvLoad転送文書
				break;
			case 1: 	//TST_DATA
				if(		str != "2" && str != "3" ) return;
				Send_IfData( "MEMory:DATA:TST? " + fname );		//TSTLoad転送文書
				break;
			default:
				msg = s_MsgData[35,s_LanguageSet];
				return;
			}

			//***** 返信データ（"#"記号と文書長）取得
			msg = s_MsgData[36,s_LanguageSet];

			// The reply is a definite-length block: '#' (byte 35), one digit n, n digits giving
			// the byte count, the data, then one terminating byte. Example: "#3123" is followed by
			// 123 data bytes.
			byte[]	lbf1 = new byte[2];
			if( !BinaryData_IfData( 2 , ref lbf1 ) ) return;

			int	ln = lbf1[1] - '0';
			// n must be 1 to 8, which keeps the byte count within int range.
			if( lbf1[0] != 35 || ln < 1 || 8 < ln ) return;

			//***** データ文書長の取得

			byte[]	lbf2 = new byte[ln];
			if( !BinaryData_IfData( ln , ref lbf2 ) ) return;

			string	bff = System.Text.Encoding.ASCII.GetString(lbf2);
			int		count = 0;
			if( !int.TryParse( bff , out count ) ) return;

			//***** データ文書の取得
			byte[]	data = new byte[count];
			if( !BinaryData_IfData( count , ref data ) ) return;

			//***** ラインフィート取得
			byte[]	lbf = new byte[1];
			// The terminating byte is read so it is not left waiting for the next query.
			if( !BinaryData_IfData( 1 , ref lbf ) ) return;

			//***** ファイル書き出し
			try
			{
				// FileMode.Create replaces any earlier work file.
				System.IO.FileStream outfile = new System.IO.FileStream( WorkDataFileName() , System.IO.FileMode.Create , System.IO.FileAccess.Write);
				outfile.Write( data , 0 , data.Length );
				outfile.Close();
				msg = "";
			}
			catch (System.Exception e)
			{
				msg = e.Message;
			}			
		}

		private void DirectWrite_lbl_Click(object sender, System.EventArgs e)
		{
			// Nothing is written unless Check_PseTestMode passes.
			if( !Check_PseTestMode() ) return;

			//***** CSV_DATA を選択
			string	path = EditFolerName_txt.Text.Trim();
			string	name = EditFileName_txt.Text.Trim();
			if( path.Length < 2 ) path = "c:";

			// Mode 1 selects the open-dialog title used for writing; the current folder and file
			// boxes set the starting choice.
			name = Open_CsvFilename(1 , path , name );
			if( 2 < name.Length ) DirectWrite_CsvCopy( name );
		}

	}
}
