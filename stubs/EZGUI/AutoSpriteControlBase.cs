// Stand-in for the UI plug-in: the base of the controls; SimulateClick is the host's tap.
using UnityEngine;

public abstract class AutoSpriteControlBase : SpriteRoot, IUIObject
{
	// Set in a manifest: the method called by name on a tap.
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;

	protected bool m_controlIsEnabled = true;
	EZValueChangedDelegate changeDelegate;
	bool notified;

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; }
	}

	public void SetValueChangedDelegate(EZValueChangedDelegate del)
	{
		changeDelegate = del;
	}

	public void AddValueChangedDelegate(EZValueChangedDelegate del)
	{
		changeDelegate += del;
	}

	// A tap: nothing when disabled or inactive; else the control's own reaction, the wired method, the delegates.
	public bool SimulateClick()
	{
		if (!controlIsEnabled || !gameObject.activeInHierarchy)
			return false;
		notified = false;
		OnTap();
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
			scriptWithMethodToInvoke.Invoke(methodToInvoke, 0f);
		if (changeDelegate != null && !notified)
			changeDelegate(this);
		return true;
	}

	// A value the control holds has changed (by a tap or by the code): its delegates run, once a tap.
	protected void ValueChanged()
	{
		notified = true;
		if (changeDelegate != null)
			changeDelegate(this);
	}

	protected virtual void OnTap()
	{
	}
}
