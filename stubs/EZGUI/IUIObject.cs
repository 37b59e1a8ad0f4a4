// Stand-in for the UI plug-in: the control interfaces and the change delegate.
using UnityEngine;

public delegate void EZValueChangedDelegate(IUIObject obj);

public interface IUIObject
{
	GameObject gameObject { get; }
	Transform transform { get; }
}

public interface IUIListObject : IUIObject
{
	object Data { get; set; }
	void SetList(UIScrollList list);
}
