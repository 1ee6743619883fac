using UnityEngine;


/// <summary>
/// Point to which an item prefab can be attached. Attaching a new prefab replaces the previous one.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	/// <summary>
	/// In order for an item prefab to attach to this attachment point, it should have a matching slot.
	/// You probably want something descriptive here, such as "Weapon", "Helmet", "Ear ring", etc.
	/// </summary>

	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	public GameObject Attach (GameObject prefab)
	{
		// Passing the same prefab again does nothing and returns the current child. Passing null
		// removes the child.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			// Destroy takes effect at the end of the frame.
			if (mChild != null) Destroy(mChild);

			if (mPrefab != null)
			{
				Transform t = transform;

				mChild = Instantiate(mPrefab, t.position, t.rotation) as GameObject;

				Transform ct = mChild.transform;
				// After parenting, the local transform is reset so the child sits exactly on the
				// point, aligned with it and at unit local scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
