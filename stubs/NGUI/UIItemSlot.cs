// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: a slot that shows one item, and swaps it on a click
// with the item held on the cursor.
using UnityEngine;

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>
	/// The item held on the cursor, or null.
	/// </summary>
	public static InvGameItem heldItem;

	/// <summary>
	/// The item that the slot shows.
	/// </summary>
	protected abstract InvGameItem observedItem { get; }

	/// <summary>
	/// Puts the item into the slot and returns what was there.
	/// </summary>
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () { heldItem = Replace(heldItem); }
}
