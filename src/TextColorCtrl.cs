/*
 * Forces an opaque text colour on this renderer's material: the alpha is set to 1, and Update
 * reapplies textColor whenever the material colour differs from it.
 */
using UnityEngine;

public class TextColorCtrl : MonoBehaviour {
    public Color textColor;
    // Use this for initialization
    void Start()
    {
        textColor.a = 1;
        renderer.material.color = textColor;
    }

    // Update is called once per frame
    void Update()
    {
        if (renderer.material.color != textColor)
        {
            renderer.material.color = textColor;
        }
    }

    public void SetColor(Color color)
    {
        textColor = color;
        textColor.a = 1;
        renderer.material.SetColor("TextColor", textColor);
    }
}
