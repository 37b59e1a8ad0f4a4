/*
 * Spawns level-up effect prefabs. Start places m_effPre2 as a child of this object. SetActive1
 * places m_effPre1 at the parent's position as a sibling, and SetActive3 adds m_effPre3 as another
 * child.
 */
using UnityEngine;

public class upSkillEff : MonoBehaviour
{
    public GameObject m_effPre3;
    private GameObject m_eff3;

    public GameObject m_effPre1;
    private GameObject m_eff1;

    public GameObject m_effPre2;
    private GameObject m_eff2;

	// Use this for initialization
	void Start ()
    {
        m_eff2 = Instantiate(m_effPre2, transform.position, Quaternion.identity) as GameObject;
        m_eff2.transform.parent = transform;
	}

    public void SetActive1()
    {
        // Uses transform.parent, so it requires this object to have a parent.
        m_eff1 = Instantiate(m_effPre1, transform.parent.position, Quaternion.identity) as GameObject;
        m_eff1.transform.parent = transform.parent;
    }

    private void SetActive3()
    {
        m_eff3 = Instantiate(m_effPre3, transform.position, Quaternion.identity) as GameObject;
        m_eff3.transform.parent = transform;
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
