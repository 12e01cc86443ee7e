/*
 * Holds four integer bounds of a window; a default instance has every bound at zero.
 */
namespace PickMasterPP.DataLayer
{
	public struct VisionWindow
	{
		public int Entry;

		public int Exit;

		public int Left;

		public int Right;
	}
}
