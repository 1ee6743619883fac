using UnityEngine;


/// <summary>
/// Example script showing how items can be added to the equipment in the code.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
    public int[] itemIDs;

    void Start()
    {
        // A null or empty list equips nothing, but the component still removes itself.
        if (itemIDs != null && itemIDs.Length > 0)
        {
            var eq = GetComponent<InvEquipment>();

            if (eq == null)
            {
                // Add an equipment component if it doesn't already exist
                eq = gameObject.AddComponent<InvEquipment>();
            }

            // The int overload of Random.Range excludes its maximum, so quality falls in 0..11.
            int maxRandom = 12;

            // Equip all items
            for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
            {
                int id = itemIDs[i];
                // IDs the database cannot resolve are logged and skipped, and the loop goes on.
                InvBaseItem bi = InvDatabase.FindByID(id);

                if (bi != null)
                {
                    // Create an item
                    var item = new InvGameItem(id, bi);

                    // Randomize the item's quality (can't do this for existing items)
                    item.quality = (InvGameItem.Quality)Random.Range(0, maxRandom);

                    // And its level
                    item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

                    // Equip it
                    eq.Equip(item);
                }
                else Debug.LogWarning("Can't resolve the item ID of " + id);
            }
        }

        // Destroy this script
        Destroy(this);
    }
}
