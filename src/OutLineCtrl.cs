/*
 * Pins this object to one edge of the background renderer's world bounds, changing only one
 * coordinate. The edge is applied in Start and again every frame, so the object follows the
 * background if it moves or resizes. Pos.up matches no branch, so such an object stays where it
 * was placed.
 */
using UnityEngine;

public class OutLineCtrl : MonoBehaviour 
{
	public enum Pos
	{
		/// <summary>
		/// 上
		/// </summary>
		up,
		/// <summary>
		/// 下
		/// </summary>
		down,
		/// <summary>
		/// 左
		/// </summary>
		left,
		/// <summary>
		/// 右
		/// </summary>
		right
	}
	
	public Pos pos = Pos.down;
	public BackGroundCtrl BG;

	void Start () 
	{
		Bounds bounds = BG.bg.renderer.bounds;
		if (pos == Pos.down)
		{
			// The bottom edge sets only y to the bounds minimum; x and z are kept.
			transform.position = new Vector3(transform.position.x,bounds.min.y,transform.position.z);
		}
		else if (pos == Pos.left)
		{
			transform.position = new Vector3(bounds.min.x,transform.position.y,transform.position.z);
		}
		else if (pos == Pos.right)
		{
			transform.position = new Vector3(bounds.max.x,transform.position.y,transform.position.z);
		}
	}

	void Update () 
	{
		// This repeats Start each frame so the edge tracks any change to the background bounds.
		Bounds bounds = BG.bg.renderer.bounds;
		if (pos == Pos.down)
		{
			transform.position = new Vector3(transform.position.x,bounds.min.y,transform.position.z);
		}
		else if (pos == Pos.left)
		{
			transform.position = new Vector3(bounds.min.x,transform.position.y,transform.position.z);
		}
		else if (pos == Pos.right)
		{
			transform.position = new Vector3(bounds.max.x,transform.position.y,transform.position.z);
		}
	}

}
