using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the effect of a card hit by a ball: the effect of its kind (0 damage, 1 heal, 2 rage,
/// 3 gold) flies from the card to the player and, on arrival, the card is applied through
/// CardsMaster.chooseCard with the combo bonus in percent. Every shown effect holds one count of
/// CardsMaster.effectFlag, which applying the card releases.
/// </summary>
public class CardEffectsCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public List<GameObject> effects = new List<GameObject>();
    public GameObject happyEffect;

    /// <summary>
    /// Combo bonus in percent for 0 to 3 straight hits, as the combo text shows it.
    /// </summary>
    private static readonly int[] combBonus = { 0, 20, 30, 50 };

    public void ShowEffect(int type, int thing, string skillName, int combNum, Transform effectPos, Transform playerPos)
    {
        int bonus = combBonus[System.Math.Min(System.Math.Max(combNum, 0), combBonus.Length - 1)];
        EffectCtrl effectCtrl = null;
        if (type >= 0 && type < effects.Count && effects[type] != null)
        {
            GameObject effect = Instantiate(effects[type], effectPos.position, Quaternion.identity) as GameObject;
            effectCtrl = effect.GetComponent<EffectCtrl>();
        }
        if (effectCtrl != null && playerPos != null)
        {
            effectCtrl.arrive = delegate { ApplyCard(skillName, thing, bonus); };
            effectCtrl.SetAddGoldEffect(true, playerPos, true, 0);
        }
        else
        {
            ApplyCard(skillName, thing, bonus);
        }
    }

    void ApplyCard(string skillName, int thing, int bonus)
    {
        CardsMaster cardsMaster = gameRunTimeCtrl.cardsMaster;
        if (cardsMaster.chooseCard != null)
        {
            cardsMaster.chooseCard(skillName, thing, bonus);
        }
        else
        {
            cardsMaster.effectFlag--;
        }
    }

    /// <summary>
    /// The burst shown on the top card of a group (3, 6, 9, 12); its EffectCtrl removes it.
    /// </summary>
    public void ShowHappyEffect(Transform effectPos)
    {
        if (happyEffect != null)
        {
            Instantiate(happyEffect, effectPos.position, Quaternion.identity);
        }
    }
}
