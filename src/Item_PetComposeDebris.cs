/*
 * Shows one pet-debris entry in the compose list: the owned count against the count a pet needs,
 * plus the pet's name in its quality color. SetData stores the PetCompose manager, then sets the
 * count and the debris id. The debris id setter finds the pet template whose compose field matches
 * and, through PetID, fills in the name, the needed count and the color. A click, wired in Start,
 * makes this entry the manager's current selection. A count below 1 removes the entry from the
 * manager's package list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Item_PetComposeDebris : MonoBehaviour {

	public TextMesh tmPetName;
	public TextMesh tmDebrisCount;
	public TextMesh tmNeedDebrisCount;
	public GameObject selPic;
	
	private PetCompose petcomMgr;
	
    private int debrisCount;
    private int needDebrisCount;
    private string petName;
    private int petDebrisID;
    private string petDebrisName;
	private int petID;
	private int petModeID;
    public int DebrisCount{
        get { return debrisCount; }
        set
        {
			// Any value under 1, including negatives, stores 0 but still shows the given value.
			// For example, 0 shows "0/", and then this list item is removed from
			// petcomMgr.petPackageList.
			if(value < 1)
			{
				debrisCount = 0;
				tmDebrisCount.text = value.ToString() + "/";
				UIListItem a = gameObject.GetComponent<UIListItem>();
				if(a != null)
				{
					petcomMgr.petPackageList.RemoveItem(gameObject.GetComponent<UIListItem>(), true);
				
				}
			}
			else
			{
				debrisCount = value;
				tmDebrisCount.text = value.ToString() + "/";
			}
		
        }
    }
	
    public int NeedDebrisCount{
        get { return needDebrisCount; }
        set { needDebrisCount = value;  tmNeedDebrisCount.text =value.ToString();}
    }
    public string PetName{
        get { return petName; }
        set { petName = value; tmPetName.text = value; }
    }
    public int PetDebrisID{
        get { return petDebrisID; }
        set { 
		    petDebrisID = value;
			Dictionary<uint, PetPropertyTemplate> dict = DataManager.GetPetPropertyDataSet();
			foreach(KeyValuePair<uint,PetPropertyTemplate> kv in dict)
			{
				// Scans every template. If several share this compose id, the last one iterated
				// wins; if none does, PetID and PetModeID keep their old values.
				if(kv.Value.compose == value)
				{
					PetID = (int)kv.Value.ID;
					PetModeID = (int)kv.Value.modeID;
				}
			}
		}
    }

    public string PetDebrisName{
        get { return petDebrisName; }
        set { petDebrisName = value;  }
    }

    public int PetID{
        get { return petID; }
        set { petID = value; 
		    // Setting PetID cascades: it reloads the template and updates the name, the needed
		    // count and the name color together.
		    PetPropertyTemplate tplt = DataManager.GetPetProperty((uint)petID);
			PetName = tplt.name;
			NeedDebrisCount = (int)tplt.num;
			MelreriaTools.SetQualityColor(tplt.quality, tmPetName, false);
		}
    }

	
	public int PetModeID{
	    get { return petModeID; }
        set { petModeID = value; }
	}
	
	public void MyClick(IUIObject obj)
	{
        petcomMgr.CurrSelectedPetItem = this;
	}

	public void SetData(string petDebrisName, int debrisCount,PetCompose petcomposeMgr,int petDebrisID){
		// The manager must be set before DebrisCount, because that setter may call into petcomMgr.
		petcomMgr = petcomposeMgr;
		PetDebrisName = petDebrisName;
		DebrisCount = debrisCount;
		PetDebrisID = petDebrisID;
	}
	
	/// <summary>
	/// Maps a quality to a text color and, when isSetText is true, also to a localized label.
	/// Qualities outside the five handled cases leave tm unchanged.
	/// </summary>
	private void SetQualityColor(int quality,TextMesh tm, bool isSetText)
    {
        switch (quality)
        {
            case (int)TextManager.BaseColor.White:
                if (isSetText) { tm.text = TextManager.Instance.GetString(1015); }
                tm.color = Color.white;
                break;
            case (int)TextManager.BaseColor.Green:
                if (isSetText) { tm.text = TextManager.Instance.GetString(1016); }
                tm.color = Color.green;
                break;
            case (int)TextManager.BaseColor.Blue:
                if (isSetText) { tm.text = TextManager.Instance.GetString(1017); }
                tm.color = new Color(0.1137255f, 0.5019608f, 0.6980392f, 1f);
                break;
            case (int)TextManager.BaseColor.Violet:
                if (isSetText) { tm.text = TextManager.Instance.GetString(1018); }
                tm.color = new Color(0.5019608f, 0f, 0.5019608f, 1f);
                break;
            case (int)TextManager.BaseColor.Orange:
                if (isSetText) { tm.text = TextManager.Instance.GetString(1019); }
                tm.color = new Color(0.972549f, 0.3490196f, 0f, 1f);
                break;
            default:
                break;
        }
    }

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<UIListItem>().AddValueChangedDelegate(MyClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
