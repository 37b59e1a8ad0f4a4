/*
 * Main pet screen with three tabs (attribute, compose, handbook) and a quit button. Start opens
 * the attribute plane. Each tab click plays the button sound, hides the clicked button in favour
 * of its active image and shows the other two buttons. It then destroys the plane held in
 * TempPlane and loads the tab's prefab from Resources under targetPos.
 */
using UnityEngine;

public class PetManager : MonoBehaviour 
{
    public UIButton BtnAttribute;
    public UIButton BtnCompose;
    public UIButton BtnHandbook;
    public UIButton BtnQuit;

    public GameObject BtnAttributeActive;
    public GameObject BtnComposeActive;
    public GameObject BtnHandbookActive;
	public GameObject targetPos;

	private GameObject TempPlane;

    void Start()
    {
        BtnAttribute.SetValueChangedDelegate(AttributeOnClick);
        BtnCompose.SetValueChangedDelegate(ComposeOnClick);
        BtnHandbook.SetValueChangedDelegate(HandbookOnClick);
        BtnQuit.SetValueChangedDelegate(OnQuitClick);

		// Only the plane is loaded here; the tab buttons keep whatever active state the scene
		// gives them.
		TempPlane = Instantiate(Resources.Load("Pet/planeAttribute"), targetPos.transform.position, Quaternion.identity) as GameObject;
		TempPlane.transform.parent = targetPos.transform;
    }

     void AttributeOnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();

		// Hiding the clicked button means the open tab cannot be clicked again until another tab
		// is chosen.
		BtnAttribute.gameObject.SetActive(false);
		BtnAttributeActive.SetActive(true);
		BtnCompose.gameObject.SetActive(true);
		BtnComposeActive.SetActive(false);
		BtnHandbook.gameObject.SetActive(true);
		BtnHandbookActive.SetActive(false);

        // Unity destroys the old plane at the end of the frame, so the old and new planes both
        // exist for the rest of this frame.
        Destroy(TempPlane);
        TempPlane = Instantiate(Resources.Load("Pet/planeAttribute"), targetPos.transform.position, Quaternion.identity) as GameObject;
        TempPlane.transform.parent = targetPos.transform;
    }

    void ComposeOnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();

        BtnAttribute.gameObject.SetActive(true);
        BtnAttributeActive.SetActive(false);
        BtnCompose.gameObject.SetActive(false);
        BtnComposeActive.SetActive(true);
        BtnHandbook.gameObject.SetActive(true);
        BtnHandbookActive.SetActive(false);

        Destroy(TempPlane);
        TempPlane = Instantiate(Resources.Load("Pet/planeCompose"), targetPos.transform.position, Quaternion.identity) as GameObject;
        TempPlane.transform.parent = targetPos.transform;
    }

    void HandbookOnClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();


		BtnAttribute.gameObject.SetActive(true);
		BtnAttributeActive.SetActive(false);
		BtnCompose.gameObject.SetActive(true);
		BtnComposeActive.SetActive(false);
		BtnHandbook.gameObject.SetActive(false);
		BtnHandbookActive.SetActive(true);

        Destroy(TempPlane);
        TempPlane = Instantiate(Resources.Load("Pet/planeHandBook"), targetPos.transform.position, Quaternion.identity) as GameObject;
        TempPlane.transform.parent = targetPos.transform;
    }
	
	public  void OnQuitClick(IUIObject obj)
	{
        MusicCtrl1.Instance.PlayButtonSound();
        // Leaves the pet screen by switching the game state machine to the main menu state.
        GameMaster.Instance.GetFSM().ChangeState(Game_MainMenuState.Instance());
	}


    void Update()
    {
    }
}
