// Stand-in for the UI plug-in: the base of every sprite (size, hiding).
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public float width;
	public float height;

	public virtual void Hide(bool tf)
	{
		renderer.enabled = !tf;
	}
}
