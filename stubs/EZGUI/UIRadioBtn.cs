// Stand-in for the UI plug-in: a radio button; setting it on clears the radio buttons beside it (same parent). A change of
// its value, set by a script or by the others of its group, runs its delegates, as a tap does.
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
	bool m_value, tapped;

	public bool Value
	{
		get { return m_value; }
		set
		{
			bool changed = m_value != value;
			m_value = value;
			Transform parent = transform.parent;
			if (value && parent != null)
				for (int i = 0; i < parent.childCount; i++)
				{
					UIRadioBtn other = parent.GetChild(i).GetComponent<UIRadioBtn>();
					if (other != null && other != this && other.m_value)
						other.Value = false;
				}
			if (changed && !tapped)
				Changed();
		}
	}

	// The tap's own delegates follow (SimulateClick).
	protected override void OnTap()
	{
		tapped = true;
		Value = true;
		tapped = false;
	}
}
