// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: a storage of items by index.
using System.Collections.Generic;
using UnityEngine;

public class UIItemStorage : MonoBehaviour
{
	readonly List<InvGameItem> mItems = new List<InvGameItem>();

	public InvGameItem GetItem (int index) { return index < mItems.Count ? mItems[index] : null; }

	/// <summary>
	/// Puts the item (or nothing) at the index and returns what was there.
	/// </summary>
	public InvGameItem Replace (int index, InvGameItem item)
	{
		while (mItems.Count <= index) mItems.Add(null);
		InvGameItem previous = mItems[index];
		mItems[index] = item;
		return previous;
	}
}
