// Stand-in for the UI plug-in: a radio button; setting it on clears the radio buttons beside it (same parent). Setting its
// Value from code runs its change delegates when the value changes, and those of the buttons it clears; a tap runs them once.
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
	bool m_value;

	public bool Value
	{
		get { return m_value; }
		set
		{
			if (Set(value))
				ValueChanged();
		}
	}

	// True when the value changed.
	bool Set(bool value)
	{
		bool changed = m_value != value;
		m_value = value;
		Transform parent = transform.parent;
		if (!value || parent == null)
			return changed;
		for (int i = 0; i < parent.childCount; i++)
		{
			UIRadioBtn other = parent.GetChild(i).GetComponent<UIRadioBtn>();
			if (other != null && other != this && other.m_value)
				other.Value = false;
		}
		return changed;
	}

	protected override void OnTap()
	{
		Set(true);
	}
}
