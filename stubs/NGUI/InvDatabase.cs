// Replacement of the inventory classes that the NGUI example scripts use (outside code that no
// registry serves), written from their callers: a list of base items; every enabled database is
// in InvDatabase.list.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvDatabase : MonoBehaviour
{
	public static readonly List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable () { list.Add(this); }

	/// <summary>
	/// The base item of that ID in the enabled databases, or null.
	/// </summary>
	public static InvBaseItem FindByID (int id)
	{
		return list.SelectMany(db => db.items).FirstOrDefault(item => item.id == id);
	}
}
