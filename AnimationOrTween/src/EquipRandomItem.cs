using UnityEngine;


/// <summary>
/// Clicking on this object will result in a random item being equipped to the object.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Only the first database list is used. The list index is passed as the item ID.
		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		int maxRandom = 12;

		// The upper bound is exclusive, so the index is always valid for the list.
		int index = Random.Range(0, list.Count);
		var bi = list[index];

		// Create an item
		var item = new InvGameItem(index, bi);

		// Randomize the item's quality (can't do this for existing items)
		item.quality = (InvGameItem.Quality)Random.Range(0, maxRandom);

		// And its level
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		// Equip it
		equipment.Equip(item);
	}
}
