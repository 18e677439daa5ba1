/*
 * Holds a drawing point's x and y coordinates together with the integer key id given to its
 * constructor.
 */
using System.Drawing.Drawing2D;
using Norrarix.Common;

namespace VelvaLin
{
	/// <summary>
	/// 绘制点对象
	/// </summary>
	public class drawPointItem
	{
		public float dx;
		public float dy;
		public int keyId = -1;

		public drawPointItem(int id, float x, float y)
		{
			keyId = id;
			dx = x;
			dy = y;
		}
	} // end.class drawPointItem
}
