/*
 * Drives a talent-training panel. SetDisplayData fills the labels for the selected talent from
 * DataManager templates: current and next level, requirements and the prerequisite talent.
 * CheckIsMeetCultivateConditions then colours each requirement white or red and reports whether
 * they all pass. The train button sends a CMsg_CTG_TrainTalentReq or reacts to an unmet
 * requirement. CMsg_GTC_TrainTalentReltCallBack applies the server's result to stones, bless
 * value, level and the progress bar. The bar is drawn through the material's _HueShift at value ×
 * 0.01, so Start must cache that material before any bar update.
 */
using System.Collections;
using UnityEngine;
/// <summary>
/// 天赋升级脚本。负责显示天赋升级信息和发送升级命令给服务器。
/// </summary>
public class TalentUplevel : MonoBehaviour
{
	public TextMesh ceilingValue;
	public TextMesh curValue;
	public GameObject progress;
	public TextMesh tmCondPreposeLevelText; // 前置技能等级提示
	public TextMesh tmCondPalyerLevel; // 角色等级
	public TextMesh tmCondPreposeName; // 前置技能名
	public TextMesh tmCondPreposeLevel; // 前置技能最低等级
	public TextMesh tmCondDragonCount; // 龙魂石数量
	public TextMesh tmCurrTalentName; // 当前天赋名
	public TextChangeLine tmCurrDes; // 当前天赋描述
	public TextChangeLine tmNextDes; // 下一级天赋描述
	public TextMesh tmCurrSuccessRate; // 当前成功率
	public TextMesh tmCurrTalentLevel; // 当前等级	
	public TextMesh tmNextTalentLevel; // 升级后的天赋等级
	public UIButton startCultivate; // 开始培养按钮
	public TalentManager talentMgr;
	public GameObject highestLevelDisplay;

	/// <summary>
	/// Animated bar value and its goal. ExcuteProgressLength moves currLength toward targetLength
	/// one unit per tick, and the goal is capped at 100.
	/// </summary>
	public float currLength = 0f;
	public float targetLength = 0f;


	/// <summary>
	/// Level of the prerequisite talent as found in the tree by CheckIsMeetCultivateConditions, or
	/// -1 when no tree entry matched.
	/// </summary>
	private int preposeLevel;
	private Material progressMatl;
	private bool isZeroLevel;

	private string currTalentName; // 当前等级一级的名字
	private string currSuccessRate = string.Empty;

	private int condPlayerLevel; // 升级所需角色最低等级
	private string condPreposeName; // 升级所需技能名
	private int condPreposeLevel; // 前置技能的等级
	private int condNeedDragonCount; // 升级所需龙魂石数量
	private int currTalentLevel; // 当前天赋等级
	private int nextTalentLevel; // 升级后的天赋等级
	private int currBelssValue; // 当前祝福值
	///////////////////////////////////////////////////////////////////////////////////////////////////////////////
	private TalentTemplate preposeTalentData; // 计算得出的前置技能数据

	public Talent currSelectedTalent; // 当前选中的天赋

	/// <summary>
	/// 当前天赋名称
	/// </summary>
	public string CurrTalentName
	{
		// These setters store the value and copy it into the matching TextMesh, so assign through
		// the property to keep the label in step.
		get { return currTalentName; }
		set
		{
			currTalentName = value;
			tmCurrTalentName.text = value;
		}
	}

	/// <summary>
	/// 升级所需角色最低等级
	/// </summary>
	public int CondPlayerLevel
	{
		get { return condPlayerLevel; }
		set
		{
			condPlayerLevel = value;
			tmCondPalyerLevel.text = value.ToString();
		}
	}

	/// <summary>
	/// 升级所需技能名称
	/// </summary>
	public string CondPreposeName
	{
		get { return condPreposeName; }
		set
		{
			condPreposeName = value;
			tmCondPreposeName.text = value;
		}
	}

	/// <summary>
	/// 升级所需天赋最低等级
	/// </summary>
	public int CondPreposeLevel
	{
		get { return condPreposeLevel; }
		set
		{
			condPreposeLevel = value;
			tmCondPreposeLevel.text = value.ToString();
		}
	}

	/// <summary>
	/// 升级每次培养所需龙魂石数量
	/// </summary>
	public int CondNeedDragonCount
	{
		get { return condNeedDragonCount; }
		set
		{
			condNeedDragonCount = value;
			tmCondDragonCount.text = value.ToString();
		}
	}

	/// <summary>
	/// 当前培养成功率
	/// </summary>
	public string CurrSuccessRate
	{
		get { return currSuccessRate; }
		set
		{
			currSuccessRate = value;
			tmCurrSuccessRate.text = value;
		}
	}

	/// <summary>
	/// 当前天赋等级
	/// </summary>
	public int CurrTalentLevel
	{
		get { return currTalentLevel; }
		set
		{
			currTalentLevel = value;
			tmCurrTalentLevel.text = value.ToString();
		}
	}

	/// <summary>
	/// 升级后天赋等级
	/// </summary>
	public int NextTalentLevel
	{
		get { return nextTalentLevel; }
		set
		{
			nextTalentLevel = value;
			tmNextTalentLevel.text = value.ToString();
		}
	}

	/// <summary>
	/// 当前祝福值
	/// </summary>
	public int CurrBelssValue
	{
		get { return currBelssValue; }
		set
		{
			currBelssValue = value;
			curValue.text = value.ToString();
			// Sets the bar directly, with no animation. It uses progressMatl, which only Start
			// assigns.
			SetProgressLength(value, true);
		}
	}

	public float addval;

	/// <summary>
	/// 自动开始培养的间隔时间。
	/// </summary>
	private float autoCultIntervalTime = 1f;
	/// <summary>
	/// 进度条间隔播放时间。
	/// </summary>
	private float progressIntervalTime = 0.05f;

	/// <summary>
	/// AutoCultivateHandler keeps looping while this is true.
	/// </summary>
	private bool isExcuteAutoCultivate = true;

	/// <summary>
	/// The path and name are concatenated with no separator for Resources.Load, so the path must
	/// end with one.
	/// </summary>
	public string fastBuyPlanePath;
	public string fastBuyPlaneName;
	// Use this for initialization
	void Start()
	{
		// Renderer.material gives this renderer its own material instance, so _HueShift changes
		// affect only this bar.
		progressMatl = progress.renderer.material;

		highestLevelDisplay.SetActive(false);

		startCultivate.SetValueChangedDelegate(BtnStartCultivateClick);
		// Paired with the unregistration in OnDestroy, so the registry stops calling into this
		// object once it is destroyed.
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_TrainTalentRelt>(CMsg_GTC_TrainTalentReltCallBack);
	}

	void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_TrainTalentRelt>(CMsg_GTC_TrainTalentReltCallBack);
	}

	// Update is called once per frame
	void Update()
	{
	}

	private void BtnStartCultivateClick(IUIObject obj)
	{
		// The button is locked for one second while the request is handled at once, which
		// throttles repeated requests.
		StartCoroutine(DelayEnableBtn());
		StartCultivateHandler();
	}

	/// <summary>
	/// 延时点击按钮
	/// </summary>
	/// <returns></returns>
	private IEnumerator DelayEnableBtn()
	{
		startCultivate.controlIsEnabled = false;

		yield return new WaitForSeconds(1f);

		startCultivate.controlIsEnabled = true;
	}

	/// <summary>
	/// Packs type and level into one template ID, e.g. type 101, level 7 → 10107. Levels must stay
	/// below 100, and adding 1 to an ID moves it up one level.
	/// </summary>
	public int CalcTalentRealID(int typeID, int level)
	{
		return typeID * 100 + level;
	}

	/// <summary>
	/// Result 0 adds 1 bless, 1 levels the talent up, 4 means the prerequisite level is too low,
	/// and 5 is a critical that adds 5 bless. Other codes change nothing.
	/// </summary>
	void CMsg_GTC_TrainTalentReltCallBack(string peerID, CMsg_GTC_TrainTalentRelt message)
	{
		Debuger.Deb.Log("接到培养回调！ 结果为: " + message.m_uResult);
		// Format argument for the floating text: "1" for a normal gain, replaced by "5" on a
		// critical.
		string[] tStr = new string[1] { "1" };
		if (message.m_uResult == 0)
		{
			// The chained assignment deducts the cost from the player data and copies the new
			// total to the tree. For example, 500 stones with a cost of 20 leaves 480 in both.
			talentMgr.talentTree.DragonSoulCount = PlayerDataCtrl.Instance.dragonSoulCount -= CondNeedDragonCount;
			currSelectedTalent.BlessValue += 1;

			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1005, tStr, 1), true);
			// Animates the label from its current number up by one, without resetting the bar.
			SetProgressLength(1f, false);
			CheckIsMeetCultivateConditions();
		}
		else if (message.m_uResult == 1) // 培养成功，升级天赋
		{
			///////////////// 升级特效////////////////////
			MelreriaTools.IR(talentMgr.effectsPre,
				talentMgr.effectsAnchor.parent, talentMgr.effectsAnchor.position, false);

			talentMgr.talentTree.DragonSoulCount = PlayerDataCtrl.Instance.dragonSoulCount -= CondNeedDragonCount;

			// ID and level both advance by one, keeping ID = type × 100 + level, e.g. 10107 →
			// 10108.
			currSelectedTalent.TalentRealID += 1;
			currSelectedTalent.Level += 1;
			currSelectedTalent.BlessValue = 0;

			// 升级后祝福值重置为0
			CurrBelssValue = 0;
			SetProgressLength(0f, true);

			// Redraws for the new level. It may switch to the max-level view and skip the rest of
			// the refresh.
			SetDisplayData(currSelectedTalent);
			CheckIsMeetCultivateConditions();
		}
		else if (message.m_uResult == 4)// 前置天赋等级不够
		{
			// Same prompt that StartCultivateHandler shows when the prerequisite level is too low.
			MelreriaTools.ShowPw(1386);
		}
		else if (message.m_uResult == 5) // 暴击，实际进度条增加数为5
		{
			talentMgr.talentTree.DragonSoulCount = PlayerDataCtrl.Instance.dragonSoulCount -= CondNeedDragonCount;

			currSelectedTalent.BlessValue += 5;
			tStr[0] = "5";
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(1006, tStr, 1), true);
			SetProgressLength(5f, false);
			CheckIsMeetCultivateConditions();
		}
	}

	/// <summary>
	/// 用于当升级天赋成功后，客户端更新信息，使页面刷新时显示正确的数据。
	/// </summary>
	/// <param name="cur"></param>
	private void UpdateTalentData(Talent cur)
	{
		// Advances every tree entry whose real ID matches cur by one level and clears its bless
		// value.
		foreach (Talent item in talentMgr.talentTree.talentList)
		{
			if (item.TalentRealID == cur.TalentRealID)
			{
				item.TalentRealID += 1;
				item.Level += 1;
				item.BlessValue = 0; // 升级成功后祝福值归零
			}
		}
	}
	public void StartCultivateHandler()
	{
		Debuger.Deb.Log("点击了开始培养，当前选择的天赋位置：" + currSelectedTalent.PosID);
		Debuger.Deb.Log(string.Format("preposeLevel {0}, CondPreposeLevel {1}", preposeLevel, CondPreposeLevel));

		// Checks player level, then prerequisite level, then stone count, so only the first
		// matching prompt is shown.
		if (CheckIsMeetCultivateConditions())
		{
			// 发送协议

			CMsg_CTG_TrainTalentReq message = new CMsg_CTG_TrainTalentReq();
			// The byte cast keeps only the low 8 bits of PosID.
			message.uTalentType = (byte)currSelectedTalent.PosID;
			NetworkMaster.Instance.SendMsg(message);
			Debuger.Deb.Log("发送培养请求！ 天赋位置：" + currSelectedTalent.PosID);
		}
		else if (PlayerDataCtrl.Instance.m_unLevel < CondPlayerLevel)
		{
			// 弹出提示
			GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(786), true);
		}
		else if (preposeLevel < CondPreposeLevel)
		{
			MelreriaTools.ShowPw(1386);
		}
		else if (PlayerDataCtrl.Instance.dragonSoulCount < CondNeedDragonCount)
		{
			// 打开购买界面。还缺多少购买多少
			GameObject prefeab_ = Resources.Load(fastBuyPlanePath + fastBuyPlaneName) as GameObject;
			GameObject fastBuyInstantiate = Instantiate(prefeab_) as GameObject;    //实例化购买界面
			Talent_FastBuy buyConent = fastBuyInstantiate.GetComponent<Talent_FastBuy>();
			// Ten stones cost one crystal, rounded up. For example, 500 needed with 437 held is 63
			// missing → 6.3 → 7 crystals, with a minimum of 1.
			int crystalCount = Mathf.CeilToInt((CondNeedDragonCount - PlayerDataCtrl.Instance.dragonSoulCount) / 10f); // 计算需要花费的钻石
			if (crystalCount < 1)
				crystalCount = 1;
			buyConent.SetData(CondNeedDragonCount - PlayerDataCtrl.Instance.dragonSoulCount, crystalCount, talentMgr);
		}
	}

	/// <summary>
	/// 检测是否满足升级条件并设置各条件的颜色。
	/// </summary>
	/// <returns></returns>
	public bool CheckIsMeetCultivateConditions()
	{
		// Reset to -1, then scan the tree for an entry whose type matches the prerequisite. The
		// last match wins.
		preposeLevel = -1;
		for (int i = 0; i < talentMgr.talentTree.talentList.Count; i++)
		{
			if (preposeTalentData != null
				&& preposeTalentData.TalentType == talentMgr.talentTree.talentList[i].TalentTypeID)
			{
				preposeLevel = talentMgr.talentTree.talentList[i].Level;
			}
		}

		if (PlayerDataCtrl.Instance.dragonSoulCount >= CondNeedDragonCount)
			tmCondDragonCount.color = Color.white;
		else
			tmCondDragonCount.color = Color.red;

		if (PlayerDataCtrl.Instance.m_unLevel >= CondPlayerLevel)
			tmCondPalyerLevel.color = Color.white;
		else
			tmCondPalyerLevel.color = Color.red;

		if (preposeLevel >= CondPreposeLevel)
			tmCondPreposeLevel.color = Color.white;
		else
			tmCondPreposeLevel.color = Color.red;
		// With no prerequisite, that label stays white whatever the comparison gave.
		if (preposeTalentData == null)
		{
			tmCondPreposeLevel.color = Color.white;

		}

		// 没有前置天赋时直接通过前置天赋条件
		if (preposeLevel == -1)
			return PlayerDataCtrl.Instance.dragonSoulCount >= CondNeedDragonCount && PlayerDataCtrl.Instance.m_unLevel >= CondPlayerLevel ;
		
		return PlayerDataCtrl.Instance.dragonSoulCount >= CondNeedDragonCount && PlayerDataCtrl.Instance.m_unLevel >= CondPlayerLevel && preposeLevel >= CondPreposeLevel;

	}

	/// <summary>
	/// 置空一级天赋前置天赋相关显示的内容
	/// </summary>
	void PreInitDisplay()
	{
		CondPreposeName = string.Empty;
		tmCondPreposeLevel.renderer.enabled = false;
		tmCondPreposeLevelText.renderer.enabled = false;
		// -1 lets any scanned level meet the prerequisite. The stone cost of 500 overrides the
		// template value SetDisplayData set earlier.
		CondPreposeLevel = -1;
		CondNeedDragonCount = 500;

	}


	/// <summary>
	/// 设置所选天赋的状态
	/// </summary>
	void SetSelectedState()
	{
		for (int i = 0; i < talentMgr.talentTree.talentList.Count; i++)
		{
			// Only entries of the selected type show their selection highlight.
			if (currSelectedTalent.TalentTypeID == talentMgr.talentTree.talentList[i].TalentTypeID)
				talentMgr.talentTree.talentList[i].selPic.SetActive(true);
			else
				talentMgr.talentTree.talentList[i].selPic.SetActive(false);
		}
	}

	/// <summary>
	/// 为界面控件设置数据。
	/// </summary>
	/// <param name="talent">Talent.</param>
	public void SetDisplayData(Talent talent)
	{
		// Restores the prerequisite labels PreInitDisplay may have hidden and leaves the max-level
		// view.
		tmCondPreposeLevel.gameObject.SetActive(true);
		tmCondPreposeLevelText.gameObject.SetActive(true);
		tmCondPreposeLevelText.renderer.enabled = true;
		tmCondPreposeLevel.renderer.enabled = true;
		highestLevelDisplay.SetActive(false);
		gameObject.SetActive(true);

		currSelectedTalent = talent;

		CurrBelssValue = currSelectedTalent.BlessValue;
		// The name always comes from the level-1 template, so it shows even at level 0.
		CurrTalentName = DataManager.GetTalent((uint)CalcTalentRealID(currSelectedTalent.TalentTypeID, 1)).skillName;
		SetSelectedState();

		// 当前天赋数据
		var curTalentTemp = DataManager.GetTalent((uint)talent.TalentRealID);
		// A level-0 talent has no template at type × 100 + 0.
		if (curTalentTemp == null) // 表示当前天赋等级为0，不存在当前天赋模版数据
		{
			if (currSelectedTalent.Level < 1)
			{
				tmCurrDes.originalWord = TextManager.Instance.GetString(1183);
				tmCurrDes.isChangeLine = true;
				CurrTalentLevel = currSelectedTalent.Level;
			}
		}
		else
		{

			CurrTalentLevel = currSelectedTalent.Level;
			tmCurrDes.originalWord = curTalentTemp.Decribe;
			tmCurrDes.isChangeLine = true;
		}



		// 下一级天赋的数据及所需条件
		var nextTalentTempt = DataManager.GetTalent((uint)(talent.TalentRealID + 1));
		if (nextTalentTempt == null)// 不存在天赋数据
		{
			// At level 20 or above with no next template, show the max-level panel and return
			// before the prerequisite and bar setup.
			if (currSelectedTalent.Level >= 20) // 达到满级，显示满级画面
			{
				startCultivate.controlIsEnabled = true;
				highestLevelDisplay.SetActive(true);
				gameObject.SetActive(false);
				return;
			}
		}
		else
		{
			tmNextDes.originalWord = nextTalentTempt.Decribe;
			tmNextDes.isChangeLine = true;
			NextTalentLevel = nextTalentTempt.level;
			CondPlayerLevel = nextTalentTempt.studylevel;
			CondNeedDragonCount = (int)nextTalentTempt.DragonCount;
			// SuccessRate2 is shown as its raw number text.
			CurrSuccessRate = nextTalentTempt.SuccessRate2.ToString();
		}

		// 前置天赋
		if (curTalentTemp != null)
		{
			if (currSelectedTalent.PosID == 1) // 第一等级的固有天赋
			{
				PreInitDisplay();
			}
			else if (curTalentTemp.PreTalent / 100 == 9)
			{

				var preTemp = DataManager.GetTalent((uint)talentMgr.talentTree.talentList[0].TalentRealID);
				string tempStr = string.Empty;
				if (curTalentTemp.PreTalent % 100 < 10)
				{
					tempStr = "0" + curTalentTemp.PreTalent % 100;
				}
				else
				{
					tempStr = (curTalentTemp.PreTalent % 100).ToString();
				}
				// Keeps the first three digits of the first entry's ID and appends the two-digit
				// level. For example, 10107 with PreTalent 905 gives "101" + "05" = 10105.
				tempStr = talentMgr.talentTree.talentList[0].TalentRealID.ToString().Remove(3, 2) + tempStr;
				preTemp = DataManager.GetTalent((uint)int.Parse(tempStr));
				Debuger.Deb.Log("截取后的字符串：" + tempStr);
				preposeTalentData = preTemp;
				CondPreposeName = preposeTalentData.skillName;
				// Requires one level above the encoded one, e.g. 905 → 6.
				CondPreposeLevel = (int)curTalentTemp.PreTalent - 900 + 1;


			}
			else
			{
				preposeTalentData = DataManager.GetTalent(curTalentTemp.PreTalent);
				if (preposeTalentData != null)
				{
					CondPreposeName = preposeTalentData.skillName;
					// Here PreTalent is a real template ID, and one level above that template is
					// required.
					CondPreposeLevel = preposeTalentData.level + 1;
				}
			}
		}
		else
		{
			// At level 0 the prerequisite comes from the next level's template.
			Debuger.Deb.Log("当前为0级，前置技能：" + DataManager.GetTalent((uint)(talent.TalentRealID + 1)).PreTalent);
			if (DataManager.GetTalent((uint)(talent.TalentRealID + 1)).PreTalent / 100 == 9)
			{
				preposeTalentData = DataManager.GetTalent((uint)talentMgr.talentTree.talentList[0].TalentRealID);
				CondPreposeName = preposeTalentData.skillName;
				// Unlike the branch above, there is no +1 here, e.g. 903 → 3.
				CondPreposeLevel = (int)DataManager.GetTalent((uint)(talent.TalentRealID + 1)).PreTalent - 900;
			}
			else
			{
				preposeTalentData = DataManager.GetTalent(DataManager.GetTalent((uint)(talent.TalentRealID + 1)).PreTalent);
				if (preposeTalentData != null)
				{
					CondPreposeName = preposeTalentData.skillName;
					// No +1 here either: the template's own level is required.
					CondPreposeLevel = preposeTalentData.level;
				}
			}
		}

		// Sets the bar straight to the stored bless value, e.g. 40 → _HueShift 0.4.
		SetProgressLength(currSelectedTalent.BlessValue, true);

		CheckIsMeetCultivateConditions();
	}

	/// <summary>
	/// 自动培养。
	/// </summary>
	/// <returns></returns>
	private IEnumerator AutoCultivateHandler()
	{
		// Retries StartCultivateHandler every autoCultIntervalTime seconds while the flag stays
		// true.
		while (isExcuteAutoCultivate)
		{
			yield return new WaitForSeconds(autoCultIntervalTime);
			StartCultivateHandler();
		}
	}

	/// 设置进度条长度
	public void SetProgressLength(float addValue, bool reset)
	{
		if (reset)
		{

			// Sets the bar directly without touching the curValue label.
			progressMatl.SetFloat("_HueShift", addValue * 0.01f);
		}
		else
		{

			// Animation starts from the number shown in the label, so the label must hold integer
			// text.
			currLength = int.Parse(curValue.text);
			targetLength = currLength + addValue;
			// For example, 98 + 5 is capped at 100.
			if (targetLength > 100f)
			{
				targetLength = 100f;
			}
			// Cancelling first stops two repeating invokes from stepping the same value. The new
			// run starts after 0.2 s and ticks every progressIntervalTime.
			if (IsInvoking("ExcuteProgressLength"))
			{
				CancelInvoke("ExcuteProgressLength");
			}
			InvokeRepeating("ExcuteProgressLength", 0.2f, progressIntervalTime);
		}
	}

	/// <summary>
	/// 执行进度条。
	/// </summary>
	public void ExcuteProgressLength()
	{
		// Invoked by name, so renaming this method breaks the animation without any compile error.
		// Going from 37 to 42 takes five ticks, then the run snaps to the target and stops.
		if (currLength < targetLength)
		{
			currLength += 1f;

			progressMatl.SetFloat("_HueShift", currLength * 0.01f);
			curValue.text = currLength.ToString();
			if (currLength > 100)
			{
				curValue.text = "100";
			}
		}
		else
		{
			currLength = targetLength;
			curValue.text = currLength.ToString();
			CancelInvoke("ExcuteProgressLength");
		}
	}
}
