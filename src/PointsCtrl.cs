/*
 * Fills the point slots of one level layout with numbers from a CopyNumTemplate chosen by the
 * current battle type. Start calls Init, so a creator that needs gameRunTimeCtrl set must call
 * SetData before the first frame. The special-attribute event draws from listRealPoints and gives
 * one random, not yet destroyed point a random attribute.
 */
using UnityEngine;
using System.Collections.Generic;

public class PointsCtrl : MonoBehaviour {

    public NewGameRunTimeCtrl gameRunTimeCtrl;

	/// <summary>
	/// ShowPoints indexes slots 0 to 25, so this list needs at least 26 entries or it throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public List<PointCtrl> points = new List<PointCtrl>();
    /// <summary>
    /// Pool for the special-attribute event; nothing in this class adds to it. The private temp
    /// list is scratch space rebuilt on every event.
    /// </summary>
    public List<PointCtrl> listRealPoints = new List<PointCtrl>();
    private List<PointCtrl> listRealPointsTemp = new List<PointCtrl>();

	// Use this for initialization
	void Start () 
	{
		Init();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}


	public void SetData(NewGameRunTimeCtrl run)
	{
		this.gameRunTimeCtrl = run;
	}

	public void Init()
	{
		Debuger.Deb.Log("撞针初始化");
		// Copy levels use the level's obstacle id. Refine picks 1 to 49, since Random.Range with
		// ints excludes its max. The other listed types use fixed ids, and a type not listed
		// leaves the slots untouched.
		if(BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
        {
            CopyTemplate obj = DataManager.GetLevelsData((uint)BoxingDataSeting.Instance.CopyID);
            ShowPoints(obj.obstacle);
		}
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Refine)
        {
			ShowPoints((uint)UnityEngine.Random.Range(1,50));
		}
        else if(BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
        {
            ShowPoints(1);
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Challenge)
        {
            ShowPoints(92);
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Plunder)
        {
            ShowPoints(92);
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Guider)
        {
            ShowPoints(93);
        }
        else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.DragonLair)
        {
            ShowPoints(1);
        }
    }
    public void ExcuteTriggeSpecialAttributeEvent()
    {
        listRealPointsTemp.Clear();
        for (int p = 0; p < listRealPoints.Count; ++p)
        {
            // The two halves together mean curNum >= 0 and not destroyed, so points with a
            // negative curNum are skipped.
            if ((listRealPoints[p].curNum > 0 && !listRealPoints[p].isAlreadyDestroy) || (listRealPoints[p].curNum == 0 && !listRealPoints[p].isAlreadyDestroy))
            {
                listRealPointsTemp.Add(listRealPoints[p]);
            }
        }

        // The index comes from the temp list's count; the inner check stops indexing when every
        // real point was filtered out. Example: 3 real points, one destroyed, gives 2 candidates
        // and ranPoint 0 or 1.
        if (listRealPoints.Count > 0)
        {
            int ranPoint = UnityEngine.Random.Range(0, listRealPointsTemp.Count);
            if (listRealPointsTemp.Count > 0)
            {
                // Random.Range(1, 5) yields 1 to 4, so attribute value 0 is never assigned.
                listRealPointsTemp[ranPoint].SetSpecialAttribute((SpecialAttribute)UnityEngine.Random.Range(1, 5));
            }
        }
    }

    /// <summary>
    /// Maps template fields num1..num26 onto slots 0..25 in order, passing this controller to each
    /// slot.
    /// </summary>
    public void ShowPoints(uint id)
    {
        CopyNumTemplate star = DataManager.GetCopyNum(id);
        points[0].SetData(star.num1, this);
        points[1].SetData(star.num2, this);
        points[2].SetData(star.num3, this);
        points[3].SetData(star.num4, this);
        points[4].SetData(star.num5, this);
        points[5].SetData(star.num6, this);
        points[6].SetData(star.num7, this);
        points[7].SetData(star.num8, this);
        points[8].SetData(star.num9, this);
        points[9].SetData(star.num10, this);
        points[10].SetData(star.num11, this);
        points[11].SetData(star.num12, this);
        points[12].SetData(star.num13, this);
        points[13].SetData(star.num14, this);
        points[14].SetData(star.num15, this);
        points[15].SetData(star.num16, this);
        points[16].SetData(star.num17, this);
        points[17].SetData(star.num18, this);
        points[18].SetData(star.num19, this);
        points[19].SetData(star.num20, this);
        points[20].SetData(star.num21, this);
        points[21].SetData(star.num22, this);
        points[22].SetData(star.num23, this);
        points[23].SetData(star.num24, this);
        points[24].SetData(star.num25, this);
        points[25].SetData(star.num26, this);
    }
}
