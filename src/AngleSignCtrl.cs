using UnityEngine;

/// <summary>
/// Corner badge on an achievement sub-category button: shows how many awards wait to be claimed
/// and hides itself at 0.
/// </summary>
public class AngleSignCtrl : MonoBehaviour
{
    public TextMesh signText;

    uint signNum;
    public uint SignNum
    {
        get
        {
            return signNum;
        }
        set
        {
            signNum = value;
            // A badge lowered below 0 wraps to a huge uint; it is treated as empty too.
            bool show = value != 0 && value < int.MaxValue;
            gameObject.SetActive(show);
            if (show)
            {
                signText.text = value.ToString();
            }
        }
    }
}
