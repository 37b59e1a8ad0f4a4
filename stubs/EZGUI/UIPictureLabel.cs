// Stand-in for the UI plug-in: a picture control with a control state; DISABLED stops taps.
public class UIPictureLabel : AutoSpriteControlBase
{
	public enum CONTROL_STATE
	{
		NORMAL,
		DISABLED
	}

	CONTROL_STATE m_ctrlState;

	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
		m_controlIsEnabled = s != CONTROL_STATE.DISABLED;
	}
}

public class UIPicture : UIPictureLabel
{
}
