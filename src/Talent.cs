/*
 * Holds the state of one talent node in the talent tree: its type ID, its position, its unique ID,
 * its level and its bless value. Start takes the type ID from the GameObject's name and copies the
 * inspector position into PosID. Setting Level also writes the number into tmLevel. Setting
 * TalentTypeID can switch which picture in jobTalentPicList is shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class Talent : MonoBehaviour
{
    private int talentID;                // 天赋类型
    public int position;                // 天赋位置
    public TextMesh tmLevel;            // 天赋等级
    public GameObject selPic;           // 选中图标
    private int posID = 0;              // 天赋位置
    private int talentRealID = 0;       // 天赋唯一编号(天赋种类编号 + 天赋等级)
    public List<GameObject> jobTalentPicList;//战士技能和角色技能不一样，战士在技能界面的技能天赋，角色为属性天赋
    // 天赋等级 （0 - 天赋未解锁， 1 - 可解锁未投入天赋点， >1 - 天赋已解锁并且有效）
    private int level;

    public int PosID
    {
        get { return posID; }
        set { posID = value; }
    }

    public int TalentRealID
    {
        get { return talentRealID; }
        set { talentRealID = value; }
    }

    public int TalentTypeID
    {
        get { return talentID; }
        set
        {
            talentID = value;
            // Only type IDs above 106 change the pictures; the entry whose GameObject name equals
            // the ID is shown and every other entry is hidden. With 106 or less, the pictures stay
            // as they were.
            if (value > 106)
            {
                foreach (GameObject gameObject in jobTalentPicList)
                {
                    if (string.Equals(gameObject.name, value.ToString()))
                    {
                        gameObject.SetActive(true);
                    }
                    else
                    {
                        gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    public int Level
    {
        get { return level; }
        set
        {
            // The label is written before the field, so every Level assignment also refreshes the
            // shown text, even when the value has not changed.
            tmLevel.text = value.ToString();
            level = value;
        }
    }

    private int blessValue;             // 祝福值
    public int BlessValue
    {
        get { return blessValue; }
        set { blessValue = value; }
    }

    void Start()
    {
        // The GameObject name must be a plain integer, or int.Parse throws and the rest of Start
        // is skipped.
        talentID = int.Parse(gameObject.name);
        PosID = position;
    }

    void Update()
    {
    }

}
