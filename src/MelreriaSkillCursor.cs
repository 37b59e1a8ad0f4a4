using UnityEngine;

public class MelreriaSkillCursor : MonoBehaviour {

    public TextMesh tmTips;
    // Use this for initialization
    void Start()
    {
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData(int skillIndex) { 
        // Only indices 1 to 3 have a hint. Any other index leaves tmTips text unchanged.
        switch(skillIndex){
            case 1: tmTips.text = TextManager.Instance.GetString(1912); break;
              case 2: tmTips.text = TextManager.Instance.GetString(1915); break;
              case 3: tmTips.text = TextManager.Instance.GetString(1917); break;
            default: break;
        }
    }

}
