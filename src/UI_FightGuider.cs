using UnityEngine;

/// <summary>
/// Tutorial overlay of the old fight scene (GameRunTimeCtrl). Step n shows parts[n]: 0 before the
/// opening talk, 1 the hand on the drop button, 4 the end. After a drop GameRunTimeCtrl hides the
/// hand and starts m_time; the hand comes back after handDelay seconds without a drop.
/// </summary>
public class UI_FightGuider : MonoBehaviour
{
    public GameObject[] parts;
    public GameObject m_objHand;
    public float handDelay = 3.0f;

    public bool m_bStart;
    public float m_time;

    public void Init(int step)
    {
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].SetActive(i == step);
        }
        m_objHand.SetActive(step == 1);
        m_bStart = false;
    }

    void Update()
    {
        if (m_bStart && Time.time - m_time >= handDelay)
        {
            m_bStart = false;
            m_objHand.SetActive(true);
        }
    }
}
