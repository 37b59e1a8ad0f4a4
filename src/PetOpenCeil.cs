/*
 * Confirm box for unlocking a slot. It shows the crystal cost and passes Open and Cancel clicks to
 * the PetAttributeMainPlane given to SetData.
 */
using UnityEngine;

public class PetOpenCeil : MonoBehaviour 
{
    public TextMesh crystalNum;
    public UIButton btnOpen;
    public UIButton btnCancel;

    public void SetData(int crystalNum  , PetAttributeMainPlane manager)
    {
        // Text 1013 is formatted with the crystal count, and then every '[' and ']' is removed
        // from the result.
        this.crystalNum.text = TextManager.Instance.GetString(1013, new string[] { crystalNum.ToString() }, 1).Replace("[", "").Replace("]", "");
        btnOpen.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                manager.OpenCeilEnsure();
            }
            );

        btnCancel.SetValueChangedDelegate(
            delegate(IUIObject io)
            {
                manager.OpenCeilCancel();
            }
            );
    }

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
