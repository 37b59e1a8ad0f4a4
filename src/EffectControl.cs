/*
 * Spawns extra effects each time the object is enabled. Every EffectBase entry with a prefab gets
 * its own coroutine, which waits m_fxDelay seconds and then instantiates the prefab at an offset
 * from the current transform.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectControl : MonoBehaviour
{
    public int m_extendFXCount = 0;
    
    /// <summary>
    /// 延时给特效
    /// </summary>
    public List<EffectBase> m_effectBase = new List<EffectBase>();

    void OnEnable()
    {
        for (int i = 0; i < m_effectBase.Count; i++)
        {
            if(m_effectBase[i].m_fxPrefab != null)
                StartCoroutine(InstanceExtendEffect(m_effectBase[i]));
        }
    }

    IEnumerator InstanceExtendEffect(EffectBase eBase)
    {
        yield return new WaitForSeconds(eBase.m_fxDelay);
        // Offsets use world axes; if the object has any rotation, the x offset is negated and the
        // spawn copies that rotation, e.g. position x 5 with offset x 2 gives x 3.
        if (transform.rotation == Quaternion.identity)
        {
            GameObject temp = Instantiate(eBase.m_fxPrefab, transform.position + eBase.m_fxOffset, Quaternion.identity) as GameObject;
        }
        else
        {
            GameObject temp = Instantiate(eBase.m_fxPrefab,
                new Vector3(transform.position.x - eBase.m_fxOffset.x, transform.position.y + eBase.m_fxOffset.y, transform.position.z + eBase.m_fxOffset.z), transform.rotation) as GameObject;
        }
    }
}

[Serializable]
public class EffectBase
{
    public UnityEngine.Object m_fxPrefab;
    public Vector3 m_fxOffset;
    public float m_fxDelay;
    public bool m_foldOutFlag;
}
