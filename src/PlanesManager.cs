/*
 * Loads panel prefabs from Resources under "Planes/", plus a points layout under "Point/", and
 * instantiates them. It hands each panel's controller the shared run-time controller and keeps a
 * reference so the panel can be reused, replaced or queried. Most Show methods first halt play
 * through gameRunTimeCtrl.ballManager.StopBall. Several then call HidePlanes, which deactivates
 * the resurgence panel and destroys the buy-gold panel. The resurgence, random task, win,
 * refine-current and boss panels are reactivated when they already exist. The lose, buy-gold and
 * refine-end panels are instantiated anew on each call. While a refine-end panel is active, it
 * blocks both the resurgence panel and the refine-current panel from opening.
 */
using UnityEngine;

public class PlanesManager : MonoBehaviour {

	/// <summary>
	/// Shared run-time controller assigned into every panel controller built here; its ballManager
	/// is used to stop play before a panel appears.
	/// </summary>
	public NewGameRunTimeCtrl gameRunTimeCtrl;

	public RandomTaskManager randomTaskMgr;
	/// <summary>
	/// Cached random task panel, created on the first ShowRandomTaskPlane and reactivated on later
	/// calls.
	/// </summary>
	RandomTaskPanelCtrl randomTask;

	/// <summary>
	/// Each *Name string is appended to "Planes/" to form the Resources path of that panel's
	/// prefab, e.g. "Planes/ResurgencePlane".
	/// </summary>
	public string resurgenceName = "ResurgencePlane";
	public ResurgenceCtrl resurgenceCtrl;

	public string winPlaneName = "PlaneWin";
	private WinPlaneCtrl win;

	public string losePlaneName = "PlaneLose";
	private LosePlaneCtrl lose;

	public string quitPlaneName = "QuitPlane";
	public QuitPlaneCtrl quitPlaneCtrl;

	public string buyGoldPlaneName = "BuyGold";
	private BuyGoldCtrl buyGoldCtrl;

	public string refineEndName = "RefineEnd";
	private RefineEndCtrl refineEndCtrl;

	public string refineCurrentName = "RefineCurrent";
	private RefineCurrentCtrl refineCurrentCtrl;

	public string bossName = "Boss";
	public BossCtrl bossCtrl;

	public string pointsName = "Points";
	/// <summary>
	/// Current points layout instance; each ShowPoints destroys the previous one and builds a
	/// replacement.
	/// </summary>
	GameObject points;

	public string dialogueName = "Dialogue";
	GameObject dialogue;

	public string randomTaskPlaneName = "RandomTaskPanel";

	/// <summary>
	/// Creates the dialogue only while the field is null; a destroyed Unity object compares equal
	/// to null, so once the old dialogue is destroyed a later call builds a new one, and until then
	/// calls (and their isStart) are ignored.
	/// </summary>
	public void ShowDialogue(bool isStart)
	{
		if (dialogue == null)
		{
			GameObject obj = Resources.Load("Planes/"+dialogueName) as GameObject;
			dialogue = Instantiate(obj, obj.transform.position, Quaternion.identity) as GameObject;
			dialogue.GetComponent<DialogueCtrl>().gameRunTimeCtrl = gameRunTimeCtrl;
			dialogue.GetComponent<DialogueCtrl>().isStart = isStart;
			// gameRunTimeCtrl and isStart are assigned before ShowText(1), so the controller
			// already holds both when the first text is shown.
			dialogue.GetComponent<DialogueCtrl>().ShowText(1);
			obj = null;
			HidePlanes();
		}
	}

    /// <summary>
    /// Replaces the points layout using the stored gameRunTimeCtrl; unlike the overload below, it
    /// neither calls SetData nor stores the PointsCtrl on the run-time controller.
    /// </summary>
    public void ShowPoints()
    {
        if (points != null)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old and new layouts
            // briefly exist together.
            Destroy(points);
        }
        Debuger.Deb.Log("————撞针名：" + pointsName);
        {
            GameObject obj = Resources.Load("Point/" + pointsName) as GameObject;
            points = Instantiate(obj, obj.transform.position, Quaternion.identity) as GameObject;
            // Parenting under the background object makes the points follow the background's
            // transform.
            points.gameObject.transform.parent = this.gameRunTimeCtrl.backGroundCtrl.bg.transform;
            obj = null;
        }
    }

    /// <summary>
    /// Same replacement as above, but it uses the passed controller rather than the field and links
    /// both ways: PointsCtrl gets the controller and the controller's pointsCtrl gets the new
    /// component.
    /// </summary>
    public void ShowPoints(NewGameRunTimeCtrl gameRunTimeCtrl)
    {
        if (points != null)
        {
            Destroy(points);
        }
        Debuger.Deb.Log("————撞针名：" + pointsName);
        {
            GameObject obj = Resources.Load("Point/" + pointsName) as GameObject;
            points = Instantiate(obj, obj.transform.position, Quaternion.identity) as GameObject;
            points.gameObject.transform.parent = gameRunTimeCtrl.backGroundCtrl.bg.transform;
            // SetData runs right after Instantiate, before the new PointsCtrl's Start, so
            // gameRunTimeCtrl is already set when its Init runs.
            points.GetComponent<PointsCtrl>().SetData(gameRunTimeCtrl);
            gameRunTimeCtrl.pointsCtrl = points.GetComponent<PointsCtrl>();
            obj = null;
        }
    }

    /// <summary>
    /// The field is not cleared; after the destroy completes it compares equal to null, so a later
    /// ShowPoints skips its own Destroy.
    /// </summary>
    public void DelPoints()
    {
        if (points != null)
        {
            Destroy(points);
        }
    }

	/// <summary>
	/// Returns before stopping the ball when a refine-end panel is showing. If the panel already
	/// exists, it is reactivated and restarted only when hidden; a call while it is visible only
	/// stops the ball.
	/// </summary>
	public void ShowResurgence()
	{
		if (refineEndCtrl != null)
			if (refineEndCtrl.gameObject.activeSelf == true)
				return ;
		gameRunTimeCtrl.ballManager.StopBall();
		if(resurgenceCtrl == null)
		{
			GameObject obj = Resources.Load("Planes/"+resurgenceName) as GameObject;
			GameObject game = Instantiate(obj, obj.transform.position, Quaternion.identity) as GameObject;
			resurgenceCtrl = game.GetComponent<ResurgenceCtrl>();
			resurgenceCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			resurgenceCtrl.gameObject.SetActive(true);
			resurgenceCtrl.ReStart();
			obj = null;
		}
		else
		{
			if(!resurgenceCtrl.gameObject.activeSelf)
			{
				resurgenceCtrl.gameObject.SetActive(true);
				resurgenceCtrl.ReStart();
			}
		}
		
	}

	/// <summary>
	/// True only when a resurgence panel exists and is active; a never-created panel reads as
	/// hidden.
	/// </summary>
	public bool IsShowResurgence()
	{
		if(resurgenceCtrl != null)
			if(resurgenceCtrl.gameObject.activeSelf)
				return true;
		return false;
	}

	/// <summary>
	/// Only deactivates, keeping the instance so ShowResurgence can reactivate and ReStart it.
	/// </summary>
	public void HideResurgence()
	{
		resurgenceCtrl.gameObject.SetActive(false);
	}

	//随机任务界面
	public void ShowRandomTaskPlane(byte isSuccess)
	{
		gameRunTimeCtrl.ballManager.StopBall();

		// The first call builds the panel and wires it to randomTaskMgr in both directions;
		// RandomTaskManager reads its banner through ranTaskPanel, so this must happen before it
		// sets task parameters.
		if(randomTask == null)
		{
			GameObject refObj = Resources.Load("Planes/"+randomTaskPlaneName) as GameObject;
			GameObject refGame = Instantiate(refObj, refObj.transform.position, Quaternion.identity) as GameObject;
			randomTask = refGame.GetComponent<RandomTaskPanelCtrl>();
			randomTask.gameRunTimeCtrl = gameRunTimeCtrl;
			randomTask.randomTaskManager = randomTaskMgr;
			randomTaskMgr.ranTaskPanel = randomTask;
			refObj = null;
		}
		else
		{
			randomTask.gameObject.SetActive(true);
		}

		HidePlanes();
	}

	//胜利界面显示
	public void ShowWinPlane()
	{
		//结束随机任务
		RandomCopyTaskCtrl.Instance().HideAll();

		gameRunTimeCtrl.ballManager.StopBall();
		// A newly created win panel gets no Init call here, while a hidden reused one is
		// reactivated and re-initialised with Init; a panel that is already visible is left as is.
		if(win == null)
		{
			GameObject winObj = Resources.Load("Planes/"+winPlaneName) as GameObject;
			GameObject winGame = Instantiate(winObj, winObj.transform.position, Quaternion.identity) as GameObject;
			win = winGame.GetComponent<WinPlaneCtrl>();
			win.gameRunTimeCtrl = gameRunTimeCtrl;
			winObj = null;
		}
		else if(!win.gameObject.activeSelf)
		{
			win.gameObject.SetActive(true);
			win.Init();
		}
		HidePlanes();
	}

	//失败界面显示
	public void ShowLosePlane()
	{
		//结束随机任务
		RandomCopyTaskCtrl.Instance().HideAll();

		gameRunTimeCtrl.ballManager.StopBall();
		// No reuse: every call instantiates a fresh lose panel and the lose field points to the
		// newest.
		GameObject loseObj = Resources.Load("Planes/"+losePlaneName) as GameObject;
		GameObject loseGame = Instantiate(loseObj, loseObj.transform.position, Quaternion.identity) as GameObject;
		lose = loseGame.GetComponent<LosePlaneCtrl>();
		lose.gameRunTimeCtrl = gameRunTimeCtrl;
		loseObj = null;
		HidePlanes();
	}

	public void ShowQuitPlane()
	{
		// Acts only when no quit panel exists, and the ball is stopped only in that case, so
		// repeated calls while the panel exists do nothing.
		if(quitPlaneCtrl == null)
		{
			this.gameRunTimeCtrl.ballManager.StopBall();
			GameObject quitObj = Resources.Load("Planes/"+quitPlaneName) as GameObject;
			GameObject quitGame = Instantiate(quitObj, quitObj.transform.position, Quaternion.identity) as GameObject;
			quitPlaneCtrl = quitGame.GetComponent<QuitPlaneCtrl>();
			quitPlaneCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			quitObj = null;
		}
	}

	public void ShowBuyGoldPlane()
	{
		gameRunTimeCtrl.ballManager.StopBall();
		// A fresh buy-gold panel on every call; any later call to HidePlanes destroys it.
		GameObject buyGoldObj = Resources.Load("Planes/"+buyGoldPlaneName) as GameObject;
		GameObject buyGoldGame = Instantiate(buyGoldObj, buyGoldObj.transform.position, Quaternion.identity) as GameObject;
		buyGoldCtrl = buyGoldGame.GetComponent<BuyGoldCtrl>();
		buyGoldCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
		buyGoldObj = null;
	}

	public void ShowRefineEnd()
	{
		gameRunTimeCtrl.ballManager.StopBall();

		// The refine-current panel is destroyed and its reference nulled, so IsShowRefineCurrent
		// returns false and the next ShowRefineCurrent builds a new one.
		if (refineCurrentCtrl != null)
		{
			Destroy(refineCurrentCtrl.gameObject);
			refineCurrentCtrl = null;
		}
		{
			GameObject refineEndObj = Resources.Load("Planes/" + refineEndName) as GameObject;
			GameObject refineEndGame = Instantiate(refineEndObj, refineEndObj.transform.position, Quaternion.identity) as GameObject;
		
			refineEndCtrl = refineEndGame.GetComponent<RefineEndCtrl>();
			// Same component already stored in refineEndCtrl, so the assignment reaches that
			// controller.
			refineEndGame.GetComponent<RefineEndCtrl>().gameRunTimeCtrl = gameRunTimeCtrl;
			refineEndObj = null;
		}
		HidePlanes();
	}

	public void ShowRefineCurrent()
	{
		// Unlike ShowResurgence, the ball is stopped before the refine-end guard, so play halts
		// even when the guard returns.
		gameRunTimeCtrl.ballManager.StopBall();
		if (refineEndCtrl != null)
			if (refineEndCtrl.gameObject.activeSelf == true)
				return;

		//不存在，则创建
		if (refineCurrentCtrl != null)
		{
			//已经被关闭了，则打开
			refineCurrentCtrl.gameObject.SetActive(true);
			// Both the reuse branch and the create branch call StartGetData, so every successful
			// call restarts its data fetch.
			refineCurrentCtrl.StartGetData();
		}
		else
		{
			GameObject refineObj = Resources.Load("Planes/" + refineCurrentName) as GameObject;
			GameObject refineGame = Instantiate(refineObj, refineObj.transform.position, Quaternion.identity) as GameObject;
			refineCurrentCtrl = refineGame.GetComponent<RefineCurrentCtrl>();
			refineGame.GetComponent<RefineCurrentCtrl>().gameRunTimeCtrl = gameRunTimeCtrl;
			refineCurrentCtrl.StartGetData();
		}

		HidePlanes();
	}

	public bool IsShowRefineCurrent()
	{
		if (refineCurrentCtrl != null)
			if (refineCurrentCtrl.gameObject.activeSelf)
				return true;
		return false;
	}

	public void ShowBossPlane()
	{
		gameRunTimeCtrl.ballManager.StopBall();
		// A reused boss panel is reactivated and has its timers and death state restarted; a newly
		// instantiated one only receives gameRunTimeCtrl.
		if(bossCtrl != null)
		{
			bossCtrl.gameObject.SetActive(true);
			bossCtrl.StartTimeSet();
			bossCtrl.StartResurgenceTime();
			bossCtrl.ShowDeathState();
		}
		else
		{
			GameObject bossObj = Resources.Load("Planes/" + bossName) as GameObject;
			GameObject bossGame = Instantiate(bossObj, bossObj.transform.localPosition, Quaternion.identity) as GameObject;
			bossCtrl = bossGame.GetComponent<BossCtrl>();
			bossCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
		}

		HidePlanes();
	}

	/// <summary>
	/// True only when a boss panel exists and is active.
	/// </summary>
	public bool IsShowBossPlane()
	{
		if(bossCtrl != null)
			if(bossCtrl.gameObject.activeSelf)
				return true;
		return false;
	}

	/// <summary>
	/// Resurgence is hidden but kept for reuse; the buy-gold panel is destroyed and its field
	/// compares equal to null once the destroy completes.
	/// </summary>
	public void HidePlanes()
	{
		if (resurgenceCtrl != null)
			if (resurgenceCtrl.gameObject.activeSelf)
				resurgenceCtrl.gameObject.SetActive(false);
		if (buyGoldCtrl != null)
			Destroy(buyGoldCtrl.gameObject);
	}
}
