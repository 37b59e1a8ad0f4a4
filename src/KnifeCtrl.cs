using UnityEngine;

/// <summary>
/// The finishing knife of the old fight scene. GameRunTimeCtrl enables it once the enemy stands
/// in the close-up; the knife then shows for knifeTime seconds, reports the cut with
/// GameRunTimeCtrl.EndKnife and turns itself off again.
/// </summary>
public class KnifeCtrl : MonoBehaviour
{
    public GameRunTimeCtrl gameRunTimeCtrl;
    public GameObject knife;
    public float knifeTime = 1.0f;

    private float time;

    void OnEnable()
    {
        time = 0;
        knife.SetActive(true);
    }

    void Update()
    {
        time += Time.deltaTime;
        if (time >= knifeTime)
        {
            knife.SetActive(false);
            enabled = false;
            gameRunTimeCtrl.EndKnife();
        }
    }
}
