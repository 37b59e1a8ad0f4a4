using UnityEngine;

/// <summary>
/// The trigger below the cards: a ball that reaches it has landed, so it leaves the board and
/// the ball manager counts one dropped ball fewer in play (the fight ends only with none left).
/// </summary>
public class BallOutCtrl : MonoBehaviour
{
    public CardsMaster cardsMaster;

    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<BallCtrl>() == null)
        {
            return;
        }
        // The cannons' fire balls were never counted as dropped.
        if (!other.transform.FindChild("EffectPos").GetComponent<FireBallCtrl>().isFire)
        {
            cardsMaster.gameRunTimeCtrl.ballManager.curBallNum--;
        }
        Destroy(other.gameObject);
    }
}
