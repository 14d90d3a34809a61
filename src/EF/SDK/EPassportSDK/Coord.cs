namespace EF.SDK.EPassportSDK
{
	/// <summary>
	/// The position of one minutia.
	/// </summary>
	public struct Coord
	{
		public int x;
		public int y;
	}
}
