/*
 * Walks a head marker along an ordered list of map points toward the point the player clicked,
 * then opens that copy's panel. Start binds every point button to ButtonClick, which sets the
 * target index and decides between walking and jumping. When walking, Update calls HeadNormalMove
 * each frame; it gives headPoint one neighbouring point at a time until the target is reached.
 * ArriveTargetPointHandle then hides the shadow and arrows and asks mapsCtrl to show the copy
 * plane. The target index is saved per difficulty state and background name, and InitHeadPos reads
 * it back to place the head.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGCtrl : MonoBehaviour 
{
	public int id;
	public LevelsCtrl levelsCtrl;
	public MapsCtrl mapsCtrl;
	public HeadPointCtrl headPoint;
	public GameObject arrows;
	
	public bool isNotInitHeadPos;
	
	/// <summary>
	/// The order of this list is the walking path, since the head only ever steps to the point one
	/// index away. The names of the points are parsed as integer copy ids.
	/// </summary>
	public List<Transform> pointsList = new List<Transform>();
	public List<UIButton> btnPoints = new List<UIButton>();
	
	protected Transform currentHeadPos;
	
	public int targetPointIndex;
	protected int currentHeadPointIndex;
	
	/// <summary>
	/// Direction of the last step: 1 while moving toward higher indices, 2 toward lower ones, 0
	/// before any step.
	/// </summary>
	protected int isFlag;
	
	protected int chooseID = 0;
	protected bool isStart;
	private bool isImmediatelyArrive;

	void Awake()
	{
	}
	
	void Start()
	{
		// Each copy's button is named by its copy id.
		foreach (UIButton btn in btnPoints)
		{
			// Every button name must parse as an integer. btnID is declared inside the loop, so
			// each delegate keeps its own button's id.
			int btnID = int.Parse(btn.name);
			btn.SetValueChangedDelegate(delegate { ButtonClick(btnID); });
		}
	}

    private void HeadNormalMove()
    {
        // canChangeMap is kept as the opposite of levelHeadMove on every frame, so the map cannot
        // change while the head is walking.
        if (PlayerDataCtrl.Instance.levelHeadMove)
        {
            if (this.mapsCtrl.canChangeMap)
            {
                this.mapsCtrl.canChangeMap = false;
            }          
        }
        else
        {
            if (!this.mapsCtrl.canChangeMap)
            {
                this.mapsCtrl.canChangeMap = true;
            }
        }
        currentHeadPos = headPoint.currentPos;
        currentHeadPointIndex = pointsList.IndexOf(currentHeadPos);
        // Example: head at index 2 and target 5. Once the head stops, isFlag becomes 1 and it is
        // sent to point 3, then to 4 and 5 on later frames.
        if (targetPointIndex > currentHeadPointIndex)
        {
            if (headPoint.isMoving)
            {
            }
            else
            {
                isFlag = 1;
                headPoint.targetPos = pointsList[currentHeadPointIndex + 1];
            }
            // This is reached only while the head is still moving, because a stopped head has just
            // set isFlag to 1. A move that was heading backward is sent back to the current point;
            // once it stops there, it turns forward.
            if (isFlag == 2)
            {
                if (headPoint.isMoving)
                {
                    headPoint.targetPos = pointsList[currentHeadPointIndex];
                }
                else
                {
                    isFlag = 1;
                    headPoint.targetPos = pointsList[currentHeadPointIndex + 1];
                }
            }
        }
        else if (targetPointIndex < currentHeadPointIndex)
        {
            // Mirror of the forward case: a stopped head steps to the lower neighbour, and a head
            // still heading forward is sent back to the current point first.
            if (headPoint.isMoving)
            {
            }
            else
            {
                isFlag = 2;
                headPoint.targetPos = pointsList[currentHeadPointIndex - 1];
            }
            if (isFlag == 1)
            {
                if (headPoint.isMoving)
                {
                    headPoint.targetPos = pointsList[currentHeadPointIndex];
                }
                else
                {
                    isFlag = 2;
                    headPoint.targetPos = pointsList[currentHeadPointIndex - 1];
                }
            }
        }
        else if (targetPointIndex == currentHeadPointIndex && !headPoint.isMoving && isStart)
        {
            ArriveTargetPointHandle();
        }
    }

    /// <summary>
    /// Shared by walking and jumping: hides the shadow and arrows, clears the global head-move
    /// flag, opens the copy plane for chooseID, and ends the current run.
    /// </summary>
    private void ArriveTargetPointHandle()
    {
        mapsCtrl.copyDiffMgr.shadow.SetActive(false);
        arrows.SetActive(false);
        PlayerDataCtrl.Instance.levelHeadMove = false;
        mapsCtrl.isShowPlane = true;
        mapsCtrl.ShowCopyPlane(this.chooseID,this.gameObject.name);
        isStart = false;
    }
	
	void Update()
    {
        // In jump mode the per-frame walk is skipped until a later click picks walking again.
        if (!isImmediatelyArrive)
        {
            HeadNormalMove();
        }
	}
	
	public void ButtonClick(int btnID)
	{
		mapsCtrl.copyDiffMgr.shadow.SetActive(true);
        MusicCtrl1.Instance.PlayButtonSound();
        if (PlayerDataCtrl.Instance.m_curGuiderState == 0 && levelsCtrl.m_copyGuider.part == 1)
        {
            levelsCtrl.m_copyGuider.Init(2);
        }
		isStart = true;
		// Points are matched by name against the clicked id. If none matches, targetPointIndex and
		// chooseID keep their old values.
		for (int i = 0; i < pointsList.Count; i++)
		{
			if (pointsList[i].gameObject.name == btnID.ToString())
			{
				targetPointIndex = i;
				chooseID = btnID;
			}
		}

		currentHeadPos = headPoint.currentPos;
		currentHeadPointIndex = pointsList.IndexOf(currentHeadPos);

        int currId = 0;
        // Remove(2) keeps only the first two characters, so a point named "12_3" gives copy id 12.
        if (pointsList[pointsList.IndexOf(headPoint.currentPos)].name.Contains("_"))
        {
            currId = int.Parse(pointsList[pointsList.IndexOf(headPoint.currentPos)].name.Remove(2));
        }
        else
        {
            currId = int.Parse(pointsList[pointsList.IndexOf(headPoint.currentPos)].name);
        }
		int currentMap = currId;
		int targetMap = int.Parse(pointsList[targetPointIndex].name);
		// The head walks only to the next copy: with lastCopyID 7, current 6 and target 7 it
		// walks. Any other click jumps straight to the target.
		if (mapsCtrl.lastCopyID == targetMap && currentMap + 1 == mapsCtrl.lastCopyID)
		{
			isImmediatelyArrive = false;
			headPoint.isImmediatelyArrive = false;
		}
		else
		{
			isImmediatelyArrive = true;
			headPoint.isImmediatelyArrive = true;
		}
		if (isImmediatelyArrive)
		{
			ImmediatelyArriveHandle();
		}
		// This record is what InitHeadPos reads back the next time the background is set up.
		CopyDiffcultyPosRecordMgr.Instance.SetCopyDiffPosRecord(PlayerDataCtrl.Instance.copyDiffState, gameObject.name, targetPointIndex);
	}


	
	private void ImmediatelyArriveHandle()
	{
		currentHeadPointIndex = targetPointIndex;
		headPoint.targetPos = pointsList[targetPointIndex];
		ArriveTargetPointHandle();
	}
	
	/// <summary>
	/// 初始化英雄的位置
	/// </summary>
	public void InitHeadPos()
	{
		if (isNotInitHeadPos)
	    {
            return;
	    }
		int record = -1;
		record = CopyDiffcultyPosRecordMgr.Instance.GetCopyDiffPosRecord(PlayerDataCtrl.Instance.copyDiffState, this.gameObject.name);
		// -1 means no position has been recorded for this difficulty state and background.
		if (record != -1)
		{
			headPoint.SetStartPos(pointsList[record]);
			targetPointIndex = pointsList.IndexOf(pointsList[record]);
		}
		else
		{
			Transform pos = pointsList[0];
			// The loop starts from the first point and keeps overwriting pos, so the last button
			// in NORMAL state wins.
			for (int i = 0; i < btnPoints.Count; i++)
			{
				if (btnPoints[i].controlState == UIButton.CONTROL_STATE.NORMAL)
				{
					pos = btnPoints[i].transform;
				}
			}
			headPoint.SetStartPos(pos);
			// IndexOf finds the button's transform only if that transform is itself one of the
			// points. Otherwise the index is -1.
			targetPointIndex = pointsList.IndexOf(pos);
		}

	}

	/// <summary>
	/// 初始化背景的位置
	/// </summary>
	public void InitBG()
	{
	}
}
