// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: the tools they call.
public static class NGUITools
{
	/// <summary>
	/// A whole number from min to max, both ends included.
	/// </summary>
	public static int RandomRange (int min, int max) { return UnityEngine.Random.Range(min, max + 1); }
}
