/*
 * Represents one pet in the handbook grid. SetData copies the id and state from the server info
 * and the name and mode from the pet template, and loads the head icon unless the state is 2.
 * Clicking replaces the handbook's cached detail window with a new one showing this pet.
 */
using UnityEngine;

public class Item_PetInfo : MonoBehaviour {
	
	public Transform headIconAnchor;
	public GameObject NotActivePic;
	
	private PetHandBook petHandBook;
	private string petName;
	private int petID;
	private int petModeID;
	private int curState;
	
    private string  headIconPath = "Pet/PetIcon/petIcon";
    private string petdetailWinPath = "Pet/PetInfoWindow";
	
	
	public Item_PetInfo(){
	}
	
	public string PetName{
        get { return petName; }
        set { petName = value; }
    }
	
    public int PetID{
        get { return petID; }
        set { petID = value; }
    }
	
	public int PetModeID{
	    get { return petModeID; }
        set { petModeID = value; }
	}
	
	public int CurState{
	    get { return curState; }
        set { curState = value;
           // State 0 shows the not-active overlay and state 1 hides it; any other value leaves the
           // overlay as it was.
           if(curState == 0)
           {
               NotActivePic.SetActive(true);
           }else if(curState == 1){
               NotActivePic.SetActive(false);
           }
		}
	}

	// Use this for initialization
	void Start () {
	  gameObject.GetComponent<UIButton>().SetValueChangedDelegate(itemPetInfoClick);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetData(sPetInfomation info, PetHandBook handBookMgr){
		petHandBook = handBookMgr;
		PetID = (int)info.m_unPetID;
        CurState = (int)info.m_uState;
        PetPropertyTemplate tplt = DataManager.GetPetProperty((uint)PetID);
		if (tplt != null) {
			PetModeID = (int)tplt.modeID;
			PetName = tplt.name;
		}
		//設置頭圖
		if(CurState != 2){
			MelreriaTools.IR(headIconPath + PetID,headIconAnchor.parent,headIconAnchor.position, false);
		}
	}
	
	void itemPetInfoClick(IUIObject obj){
		// Entries in state 2 ignore clicks.
		if(CurState != 2){
		// Only one detail window stays open: the previous one is closed before a new one is
		// created and cached on petHandBook.
		if(petHandBook.petDetailInfoWinCache != null) {
			petHandBook.petDetailInfoWinCache.GetComponent<ShowBoxActions>().CloseBox(petHandBook.petDetailInfoWinCache);
		}

		petHandBook.petDetailInfoWinCache = MelreriaTools.IR(petdetailWinPath, petHandBook.transform, petHandBook.petDetailInfoWinAnchor.position, false);
		petHandBook.petDetailInfoWinCache.GetComponent<PetInfoDetailed>().SetDisplay(this);
		}
	}
}
