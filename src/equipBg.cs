/*
 * Shows one of five quality frames for an item background. SetBg forwards to SetVis, which for
 * quality 1 to 5 activates m_white, m_green, m_blue, m_purple or m_gold in that order and
 * deactivates the other four.
 */
using UnityEngine;

/// <summary>
/// 装备背景
/// </summary>
public class equipBg : MonoBehaviour
{
    public GameObject m_white;
    public GameObject m_green;
    public GameObject m_blue;
    public GameObject m_purple;
    public GameObject m_gold;


    void SetVis(int quality)
    {
        // Quality 0 hides all five frames. Any value outside 0 to 5 hits the default case and
        // leaves every frame as it was; for example, SetBg(6) changes nothing.
        switch (quality)
        {
            case 0:
            m_white.SetActive(false);
            m_green.SetActive(false);
            m_blue.SetActive(false);
            m_purple.SetActive(false);
            m_gold.SetActive(false);
            break;
            case 1:
            m_white.SetActive(true);
            m_green.SetActive(false);
            m_blue.SetActive(false);
            m_purple.SetActive(false);
            m_gold.SetActive(false);
            break;
            case 2:
            m_white.SetActive(false);
            m_green.SetActive(true);
            m_blue.SetActive(false);
            m_purple.SetActive(false);
            m_gold.SetActive(false);
            break;
            case 3:
            m_white.SetActive(false);
            m_green.SetActive(false);
            m_blue.SetActive(true);
            m_purple.SetActive(false);
            m_gold.SetActive(false);
            break;
            case 4:
            m_white.SetActive(false);
            m_green.SetActive(false);
            m_blue.SetActive(false);
            m_purple.SetActive(true);
            m_gold.SetActive(false);
            break;
            case 5:
            m_white.SetActive(false);
            m_green.SetActive(false);
            m_blue.SetActive(false);
            m_purple.SetActive(false);
            m_gold.SetActive(true);
            break;
            default:break;
        }
    }

    /// <summary>
    /// The public entry point; the quality value is passed to SetVis unchanged.
    /// </summary>
    public void SetBg(int quality)
    {
        SetVis(quality);
    }

   
}
