// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: one item made from a base item.
public class InvGameItem
{
	/// <summary>
	/// Twelve grades, from the worst to the best.
	/// </summary>
	public enum Quality
	{
		Ruined,
		Broken,
		Cracked,
		Worn,
		Plain,
		Sound,
		Fine,
		Sturdy,
		Superior,
		Masterwork,
		Rare,
		Legendary,
	}

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}
