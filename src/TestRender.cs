using UnityEngine;
/// <summary>
///  墙面光线剔除渲染资源节省test
/// </summary>
public class TestRender : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		CutRender();

	}

	// Update is called once per frame
	void Update()
	{

	}
	/// <summary>
	/// 光线剔除
	/// </summary>
	public void CutRender()
	{
		BoxCollider sc = collider as BoxCollider;
		// A zero Y size makes the box collider flat.
		sc.size = new Vector3(10, 0, 5);
		Vector3 sss = sc.size;


	}
}
