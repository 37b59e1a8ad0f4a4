using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One card reel of a lane. Its children are OneThingCtrl faces chained into a loop; a spin picks
/// a face at random (randomNum) and the chain runs until that face stops at the choose point.
/// While it spins the lane's card is 13, so CardsManager holds the balls that land, and CardStop
/// hands them on once the new card shows. A reel starts with randomNum 13: no face picked yet.
/// </summary>
public class CardCtrl : MonoBehaviour
{
    public int cardID = 13;
    public int randomNum = 13;
    public bool curMoveStop = true;

    /// <summary>
    /// The faces of the reel, chained in a loop by their nextThing.
    /// </summary>
    public List<OneThingCtrl> things = new List<OneThingCtrl>();
    private CardsManager cardsManager;

    void Awake()
    {
        if (transform.parent != null)
        {
            cardsManager = transform.parent.GetComponent<CardsManager>();
        }
    }

    public void SetCardStartMove()
    {
        if (!curMoveStop || things.Count == 0)
        {
            return;
        }
        // A reel of one face (the miss reel) has nothing to turn to: it stays on it.
        if (things.Count == 1)
        {
            CardStop(things[0].id);
            return;
        }
        curMoveStop = false;
        // The chain goes on from the face shown now, or from the first one.
        OneThingCtrl start = things[0];
        foreach (OneThingCtrl thing in things)
        {
            if (thing.id == cardID)
            {
                start = thing;
            }
        }
        cardID = 13;
        if (cardsManager != null)
        {
            cardsManager.cardID = 13;
        }
        randomNum = things[Random.Range(0, things.Count)].id;
        foreach (OneThingCtrl thing in things)
        {
            thing.isChoose = thing.id == randomNum;
        }
        start.StartMove();
    }

    public void CardStop(int id)
    {
        cardID = id;
        curMoveStop = true;
        if (cardsManager != null)
        {
            cardsManager.cardID = id;
            cardsManager.SendMessageToGameRunTimeCtrl();
        }
    }
}
