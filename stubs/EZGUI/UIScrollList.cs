// Stand-in for the UI plug-in: a list of rows built from a prefab under the list's transform, kept in order (no scrolling or layout).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour, IUIObject
{
	// Set in a manifest: the method called by name when a row is tapped.
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;

	// The auto pull-down toward nearPoint: with nothing to scroll it completes on the next frame.
	public GameObject nearPoint;
	public Transform showPoint;
	public bool isSaveShowPoint;
	public bool isStartAutoPullDown;
	public Action DeAutoPullDownComplete;

	readonly List<IUIListObject> items = new List<IUIListObject>();

	public IUIListObject SelectedItem { get; set; }

	public int Count
	{
		get { return items.Count; }
	}

	public IUIListObject GetItem(int index)
	{
		return index >= 0 && index < items.Count ? items[index] : null;
	}

	public IUIListObject CreateItem(GameObject prefab)
	{
		return CreateItem(prefab, items.Count);
	}

	// A prefab without a list row component gets a plain UIListItem.
	public IUIListObject CreateItem(GameObject prefab, int position)
	{
		GameObject go = (GameObject)Instantiate(prefab);
		IUIListObject item = go.GetComponent<IUIListObject>() ?? go.AddComponent<UIListItem>();
		InsertItem(item, position);
		return item;
	}

	public void AddItem(GameObject itemGO)
	{
		InsertItem(itemGO.GetComponent<IUIListObject>() ?? itemGO.AddComponent<UIListItem>(), items.Count);
	}

	void InsertItem(IUIListObject item, int position)
	{
		item.transform.parent = transform;
		item.SetList(this);
		items.Insert(Math.Max(0, Math.Min(position, items.Count)), item);
	}

	public void RemoveItem(int index, bool destroy)
	{
		IUIListObject item = items[index];
		items.RemoveAt(index);
		if (SelectedItem == item)
			SelectedItem = null;
		if (destroy)
			Destroy(item.gameObject);
	}

	public void RemoveItem(IUIListObject item, bool destroy)
	{
		int index = items.IndexOf(item);
		if (index >= 0)
			RemoveItem(index, destroy);
	}

	public void ClearList(bool destroy)
	{
		while (items.Count > 0)
			RemoveItem(items.Count - 1, destroy);
	}

	internal void DidSelect(IUIListObject item)
	{
		SelectedItem = item;
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
			scriptWithMethodToInvoke.Invoke(methodToInvoke, 0f);
	}

	void Update()
	{
		if (!isStartAutoPullDown)
			return;
		isStartAutoPullDown = false;
		if (DeAutoPullDownComplete != null)
			DeAutoPullDownComplete();
	}
}
