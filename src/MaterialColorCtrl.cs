/*
 * Holds colorObj's material _TintColor at textColor with alpha forced to 1, set in Start and
 * through SetColor.
 */
using UnityEngine;

public class MaterialColorCtrl : MonoBehaviour {

    public GameObject colorObj;
    public Color textColor;

    void Start()
    {
        textColor.a = 1f;
        colorObj.renderer.material.SetColor("_TintColor", textColor);
    }

    /// <summary>
    /// Reapplies the colour on any frame the tint differs, so changes made elsewhere are
    /// overwritten.
    /// </summary>
    void Update()
    {
        if (colorObj.renderer.material.GetColor("_TintColor") != textColor)
        {
            colorObj.renderer.material.SetColor("_TintColor", textColor);
        }
    }

    public void SetColor(Color color)
    {
        textColor = color;
        textColor.a = 1f;
        colorObj.renderer.material.SetColor("_TintColor", textColor);
    }
}
