/*
 * Holds a tip's text; CloseDesVis destroys the tip object.
 */
using UnityEngine;

public class TitleTipsDes : MonoBehaviour
{
    public TextMesh m_des;

    private void Start()
    {
    }

    void CloseDesVis()
    {
        Destroy(gameObject);
    }

    void Update()
    {
    }
}
