using System;
using UnityEngine;

/// <summary>
/// One rage cannon. Its barrel fires the balls; when the barrel's animation ends it reports here,
/// and the cannon passes the end of the rage attack on to whoever set endAnger.
/// </summary>
public class CannonCtrl : MonoBehaviour
{
    public BarrelCtrl barrel;
    public Action endAnger;

    public void EndFire()
    {
        if (endAnger != null)
        {
            endAnger();
        }
    }
}
