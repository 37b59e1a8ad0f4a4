/*
 * DiscribleItem spawns one icon prefab from Resources under an anchor, chosen by a numeric id, and
 * hands a string to a TextChangeLine for display. HeadSize makes its object grow and shrink
 * endlessly between two scale factors. PleasureHuntItem only holds scene references and two
 * integer values for other code to read.
 */
using UnityEngine;
public class DiscribleItem : MonoBehaviour
{
    public GameObject iconPos;
    public TextChangeLine Text;
    GameObject obj;

    public string transmitPath = "PleasureHunt/PleasureHunt_transmit"; //传送阵
    public string equipPath = "Equip/15060";                               //装备
    public string bufPath = "PleasureHunt/PleasureHunt_buf2";               //属性buf
    public string awardPath = "PleasureHunt/Award";                         //奖励icon

    /// <summary>
    /// Ids 0, 1, 3 and 4 map to the four configurable paths. Every other id, 2 included, loads
    /// "Items/Item" plus the id, so 7 loads "Items/Item7". Each clone ends up under iconPos at
    /// local (0, 0, -10) with unit scale, except the award icon, which is shrunk to 0.55.
    /// </summary>
    public void SetData(int iconID, string txt)
    {
        switch (iconID)
        {
            case 0:    //传送阵
                   obj = Instantiate(Resources.Load(transmitPath), iconPos.transform.position, Quaternion.identity) as GameObject;
                // The clone is spawned at iconPos's world position, then reparented, and its local
                // position and scale are overwritten, so only the final local values matter.
                obj.transform.parent = iconPos.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale    = new Vector3(1, 1, 1);
                break;
            case 1:    //装备
                obj = Instantiate(Resources.Load(equipPath), iconPos.transform.position, Quaternion.identity) as GameObject;
                obj.transform.parent = iconPos.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale    = new Vector3(1, 1, 1);
                break;
            
            case 3:    //属性buf
                obj = Instantiate(Resources.Load(bufPath), iconPos.transform.position, Quaternion.identity) as GameObject;
                obj.transform.parent = iconPos.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale    = new Vector3(1, 1, 1);
                break;
            case 4:    //奖励icon
                obj = Instantiate(Resources.Load(awardPath), iconPos.transform.position, Quaternion.identity) as GameObject;
                obj.transform.parent = iconPos.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale    = new Vector3(0.55f, 0.55f, 0.55f);
                break;
               default:   //道具
                obj = Instantiate(Resources.Load("Items/Item"+ iconID), iconPos.transform.position, Quaternion.identity) as GameObject;
                obj.transform.parent = iconPos.transform;
                obj.transform.localPosition = new Vector3(0, 0, -10);
                obj.transform.localScale    = new Vector3(1, 1, 1);
                break;
        }
        obj.layer = 29;
        // The field is cleared after each call, so it keeps no reference between calls. The
        // spawned icon stays alive as a child of iconPos.
        obj = null;
        Text.originalWord = txt;
        Text.isChangeLine = true;

    }

}

public class HeadSize : MonoBehaviour
{
    public float MaxSize;

    public float MinSize;


    /// <summary>
    /// Multiplier applied to the scale captured in Start. It starts at 1 and moves by 0.2 per
    /// second.
    /// </summary>
    float size = 1;

    bool bigger = false;
    // Use this for initialization
    void Start()
    {
        tempScale = transform.localScale;
    }
    /// <summary>
    /// Captured once in Start. Every Update rewrites localScale from it, so scale changes made
    /// elsewhere are overwritten.
    /// </summary>
    Vector3 tempScale;
    // Update is called once per frame
    void Update()
    {
        if (bigger)
        {
            size += Time.deltaTime * 0.2f;
        }
        else
        {
            size -= Time.deltaTime * 0.2f;
        }
        if (size > MaxSize)
        {
            bigger = false;
        }
        else if (size < MinSize)
        {
            bigger = true;
        }
        transform.localScale = tempScale * (size);
    }
}
public class PleasureHuntItem : MonoBehaviour
{
    public Transform iconPos;
    public TextMesh txt;
    public Transform txtBg;

    public int buffer;
    public int type;
}
