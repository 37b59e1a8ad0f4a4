/*
 * Once the camera finishes rendering, draws a single yellow line in screen pixels from the
 * bottom-left corner to the top-right corner.
 */
using UnityEngine;
/// <summary>
/// test，场景中画线
/// </summary>
public class DrawLine : MonoBehaviour
{
	public Material mat;
	void OnPostRender()
	{

		GL.PushMatrix();
		mat.SetPass(0);
		GL.LoadPixelMatrix();
		GL.Color(Color.yellow);
		GL.Begin(GL.LINES);
		GL.Vertex3(0, 0, 0);
		GL.Vertex3(Screen.width, Screen.height, 0);

		GL.End();
		GL.PopMatrix();
	}
}
