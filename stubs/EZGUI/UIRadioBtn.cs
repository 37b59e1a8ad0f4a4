// Stand-in for the UI plug-in: a radio button; setting it on clears the radio buttons beside it (same parent).
// Set by the code to another value, it runs its wired method and delegates, as a tap does.
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
	bool m_value;

	public bool Value
	{
		get { return m_value; }
		set
		{
			bool changed = m_value != value;
			Set(value);
			if (changed)
				Changed();
		}
	}

	void Set(bool value)
	{
		m_value = value;
		Transform parent = transform.parent;
		if (!value || parent == null)
			return;
		for (int i = 0; i < parent.childCount; i++)
		{
			UIRadioBtn other = parent.GetChild(i).GetComponent<UIRadioBtn>();
			if (other != null && other != this)
				other.m_value = false;
		}
	}

	protected override void OnTap()
	{
		Set(true);
	}
}
