/*
 * Shows one reward item: SetItemIcon loads the icon prefab for an item ID from Resources, parents
 * it under m_iconH and writes the count, while Reset and SetData set a flag that Update applies
 * each frame to show or hide the selection picture.
 */
using UnityEngine;

public class GetRewardItemIcon : MWGUIPageMobile
{   

    private UIPicture m_itemIcon;
	
	public Transform m_iconH;
	public TextMesh m_count;
	public UIPicture m_sel;
	
	bool m_bVisSel = false;
	
	void Start()
	{
		m_sel.Hide(true);
	}
	
	public void SetItemIcon(int itemID,int count)
	{

        // Removes the previous icon first, so repeated calls leave only one icon under m_iconH.
        if (m_itemIcon != null)
        {
            GameObject.Destroy(m_itemIcon.gameObject);
        }


        GameObject testObject = Resources.Load("Items/Item" + itemID) as GameObject;
        var testInstance = GameObject.Instantiate(testObject) as GameObject;
        m_itemIcon = testInstance.GetComponent<UIPicture>();
        testObject = null;
        m_itemIcon.transform.parent = m_iconH;
        m_itemIcon.transform.localPosition = new Vector3(0,0,-1);


        m_count.text = count.ToString();
	}
	
	public void Reset()
	{
		m_sel.Hide(true);
		m_bVisSel = false;
	}

	public void SetData(bool bVis)
	{
		m_bVisSel = bVis;
	}
	
	void Update()
	{
		if (m_bVisSel)
			m_sel.Hide(false);
		else
			m_sel.Hide(true);
	}
	
}
