/*
 * Each frame, keeps this object placed just to the left of targetMesh, taking both positions from
 * renderer bounds.
 */
using UnityEngine;

public class BeforeMesh : MonoBehaviour
{
    public GameObject targetMesh;
    private Bounds targetBounds;
    private Bounds bounds;

    void Start()
    {
    }
    void Update()
    {
        targetBounds = targetMesh.renderer.bounds;
        float x = targetBounds.min.x;
        bounds = this.renderer.bounds;
        if (this.transform.position.x != x)
        {
            // With target min.x 10 and own width 4, x becomes 8, so a centered pivot puts the
            // right edge at 10.
            this.transform.position = new Vector3(x - bounds.size.x / 2, this.transform.position.y, this.transform.position.z);
        }
    }
}
