// Stand-in for the UI plug-in: a radio button; setting it on clears the radio buttons beside it (same parent); a change of
// its value, by a tap or by the code, runs its delegates.
using UnityEngine;

public class UIRadioBtn : AutoSpriteControlBase
{
	bool m_value;

	public bool Value
	{
		get { return m_value; }
		set
		{
			bool was = m_value;
			m_value = value;
			Transform parent = transform.parent;
			if (value && parent != null)
				for (int i = 0; i < parent.childCount; i++)
				{
					UIRadioBtn other = parent.GetChild(i).GetComponent<UIRadioBtn>();
					if (other != null && other != this && other.m_value)
						other.Value = false;
				}
			if (was != value)
				ValueChanged();
		}
	}

	protected override void OnTap()
	{
		Value = true;
	}
}
