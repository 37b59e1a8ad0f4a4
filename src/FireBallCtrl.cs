using UnityEngine;

/// <summary>
/// Sits on a ball's EffectPos child. isFire marks a cannon ball and IsSpecialFire a ball set alight
/// by a rage obstacle; both break the obstacles they hit. IsFissionBall marks the copy made by a
/// fission obstacle. The fire effect shows while the ball burns.
/// </summary>
public class FireBallCtrl : MonoBehaviour
{
    public bool isFire;
    public bool IsSpecialFire;
    public bool IsFissionBall;
    public GameObject fireEffect;

    void Update()
    {
        if (fireEffect != null && fireEffect.activeSelf != (isFire || IsSpecialFire))
        {
            fireEffect.SetActive(isFire || IsSpecialFire);
        }
    }
}
