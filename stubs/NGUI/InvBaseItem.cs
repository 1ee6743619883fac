// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: the base item of the item database.
using UnityEngine;

public class InvBaseItem
{
	/// <summary>
	/// Where an item is equipped; attachment points of the same slot show its prefab.
	/// </summary>
	public enum Slot
	{
		None,
		Weapon,
		Helmet,
		EarRing,
	}

	public int id;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
	public GameObject prefab;
}
