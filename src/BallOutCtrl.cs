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
        // The cannons' fire balls and a split ball's copy were never counted as dropped.
        FireBallCtrl ball = other.transform.FindChild("EffectPos").GetComponent<FireBallCtrl>();
        if (!ball.isFire && !ball.IsFissionBall)
        {
            cardsMaster.gameRunTimeCtrl.ballManager.curBallNum--;
        }
        Destroy(other.gameObject);
    }
}
