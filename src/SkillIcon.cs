/*
 * Shows only the picture whose index is job minus one. The choice is made once in Start, so
 * SetSkillIcon has to run before Start, and a job outside 1 to the array length shows no picture.
 */
using UnityEngine;

public class SkillIcon : MonoBehaviour
{
    public UIPicture[] m_picPre = new UIPicture[5];

    int m_job;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < m_picPre.Length; i++)
        {
            int _job = i + 1;
            if (_job == m_job)
            {
                m_picPre[i].gameObject.SetActive(true);
            }
            else
            {
                m_picPre[i].gameObject.SetActive(false);
            }
        }
    }
    public void SetSkillIcon(int job)
    {
        m_job = job;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
