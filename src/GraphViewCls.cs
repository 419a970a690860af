using System;

namespace PSW_TestMode_Writing
{
	/// <summary>
	/// One graph area of the preview: maps data values to pixels and follows a stepped trace.
	/// </summary>
	public class GraphViewCls
	{
		private double s_Left, s_Bottom, s_Right, s_Top;		//グラフの画素範囲
		private double s_xMin, s_yMin, s_xMax, s_yMax;		//表示するデータ範囲
		private double s_px, s_py;							//トレースの現在点
		private bool s_LineIn;								//直前の水平線が範囲内

		public void Init_XyPos(double left, double bottom, double right, double top)
		{
			s_Left = left;
			s_Bottom = bottom;
			s_Right = right;
			s_Top = top;
		}

		public void Get_AreaPos(out double left, out double top, out double right, out double bottom)
		{
			left = s_Left;
			top = s_Top;
			right = s_Right;
			bottom = s_Bottom;
		}

		public void Init_XyData(double xMin, double yMin, double xMax, double yMax)
		{
			s_xMin = xMin;
			s_yMin = yMin;
			s_xMax = xMax;
			s_yMax = yMax;
		}

		public void Get_XyDot(double x, double y, out double gx, out double gy)
		{
			gx = Get_XPos(x);
			gy = Get_YPos(y);
			s_px = x;
			s_py = y;
		}

		/// <summary>
		/// Next step of a stepped trace from the current point (px, py) to (x, y): gx, gy are the
		/// pixels of px, py and gw, gh those of x, y. Returns whether px lies inside the x range.
		/// </summary>
		public bool Get_XyLine(double x, double y, out double gx, out double gy, out double gw, out double gh)
		{
			gx = Get_XPos(s_px);
			gy = Get_YPos(s_py);
			gw = Get_XPos(x);
			gh = Get_YPos(y);
			bool ret = s_xMin <= s_px && s_px <= s_xMax;
			s_LineIn = Math.Min(s_px, x) <= s_xMax && s_xMin <= Math.Max(s_px, x);
			s_px = x;
			s_py = y;
			return ret;
		}

		public bool Chk_X_Line()
		{
			return s_LineIn;
		}

		private double Get_XPos(double x)
		{
			double pos = s_Left + (x - s_xMin) * (s_Right - s_Left) / (s_xMax - s_xMin);
			return Math.Max(s_Left, Math.Min(s_Right, pos));
		}

		private double Get_YPos(double y)
		{
			double pos = s_Bottom - (y - s_yMin) * (s_Bottom - s_Top) / (s_yMax - s_yMin);
			return Math.Max(s_Top, Math.Min(s_Bottom, pos));
		}
	}
}
