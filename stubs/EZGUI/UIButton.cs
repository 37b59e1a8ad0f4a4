// Stand-in for the UI plug-in: a button with its control state; DISABLED stops taps.
public class UIButton : AutoSpriteControlBase
{
	public enum CONTROL_STATE
	{
		NORMAL,
		ACTIVE,
		DISABLED
	}

	CONTROL_STATE m_ctrlState;

	public CONTROL_STATE controlState
	{
		get { return m_ctrlState; }
	}

	public override bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { SetControlState(value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED); }
	}

	public virtual void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
		m_controlIsEnabled = s != CONTROL_STATE.DISABLED;
	}
}
