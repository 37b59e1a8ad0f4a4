// Stand-in for the UI plug-in: a progress bar; Value is the filled share, 0 to 1.
public class UIProgressBar : AutoSpriteControlBase
{
	float m_value;

	public float Value
	{
		get { return m_value; }
		set { m_value = System.Math.Max(0f, System.Math.Min(1f, value)); }
	}
}
