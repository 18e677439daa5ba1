/*
 * Mutable value type that holds red, green and blue components as shorts.
 */
namespace Sky.Help
{
	public struct RGB
	{
		public short R;
		public short G;
		public short B;
	}
}
