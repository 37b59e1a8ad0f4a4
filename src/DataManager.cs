/*
 * Keeps one static instance of every game data set and gives one static lookup per table. SetData
 * is a Unity coroutine that downloads an asset bundle once, stores its assets in ob_AllXML and
 * then calls Init. Init matches each asset by name to its data set and passes that asset's text to
 * the set's Load. The getters forward a key to the matching set's GetTemplate, some after
 * narrowing it to a byte, so they see XML rows only after Init has run. All of this state is
 * static and shared by every caller.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class DataManager
{
    /// <summary>
    /// Holds every asset from the downloaded bundle and stays null until SetData succeeds. Init
    /// walks this array with foreach, so calling Init while it is null throws a
    /// NullReferenceException.
    /// </summary>
    public static UnityEngine.Object[] ob_AllXML = null;
    /// <summary>
    /// These sets are built when DataManager is first used but get XML rows only when Init meets an
    /// asset whose name matches their case. A set with no matching asset keeps only what its
    /// constructor gives it.
    /// </summary>
    public static JobAttributeTemplate_DataSet jobAttTpltDS = new JobAttributeTemplate_DataSet();
    public static ItemTemplate_DataSet itemTpltDS = new ItemTemplate_DataSet();
    public static RollAwardTemplate_DataSet rollAwardTpltDS = new RollAwardTemplate_DataSet();
    public static ConvertItemTemplate_DataSet convertItemTpltDS = new ConvertItemTemplate_DataSet();
    public static AdvanceTemplate_DataSet advanceTpltDS = new AdvanceTemplate_DataSet();
    public static MsgEventTemplate_DataSet msgEventTpltDS = new MsgEventTemplate_DataSet();
    public static LevelupOpenTemplate_DataSet levelUpOpenTpltDS = new LevelupOpenTemplate_DataSet();
    public static RelationStageTemplate_DataSet relationStageTpltDS = new RelationStageTemplate_DataSet();
    public static GiftAwardTemplate_DataSet giftAwardTpltDS = new GiftAwardTemplate_DataSet();
    public static LevelupTemplate_DataSet levelupTpltDS = new LevelupTemplate_DataSet();
    public static LoginAwardTemplate_DataSet loginAwardTpltDS = new LoginAwardTemplate_DataSet();
    public static PayMoneyTemplate_DataSet payMoneyTpltDS = new PayMoneyTemplate_DataSet();
    public static SuccessTemplate_DataSet successTpltDS = new SuccessTemplate_DataSet();
	/// <summary>
	/// Filled from the CopyTemplate_Data asset and read through GetLevelsData.
	/// </summary>
	public static CopyTemplate_DataSet LevelsData = new CopyTemplate_DataSet();
    /// <summary>
    /// Filled from the MonsterTemplate_Data asset and read through GetEnemyData.
    /// </summary>
    public static MonsterTemplate_DataSet EnemyData = new MonsterTemplate_DataSet();
    public static SkillTemplate_DataSet skillData = new SkillTemplate_DataSet();
    public static TalkScriptTemplate_DataSet talkData = new TalkScriptTemplate_DataSet();
    public static ServerTemplate_DataSet serverData = new ServerTemplate_DataSet();
    public static RoleExpTemplate_DataSet roleExpData = new RoleExpTemplate_DataSet();
    public static EquipPropertyTemplate_DataSet equipData = new EquipPropertyTemplate_DataSet();
    public static EquipInhanceTemplate_DataSet equipEnhanceData = new EquipInhanceTemplate_DataSet();
    public static EquipQualityTemplate_DataSet equipQualityData = new EquipQualityTemplate_DataSet();
    public static EquipComposeTemplate_DataSet equipComposeData = new EquipComposeTemplate_DataSet();
    public static EquipComposeNumTemplate_DataSet equipComposeNumData = new EquipComposeNumTemplate_DataSet();
    public static ChatBubbleTemplate_DataSet chatBubbleData = new ChatBubbleTemplate_DataSet();
    public static SoundTemplate_DataSet soundData = new SoundTemplate_DataSet();
    public static AssetSkillTemplate_DataSet assetSkill = new AssetSkillTemplate_DataSet();
    public static OpenTaskTemplate_DataSet openTask = new OpenTaskTemplate_DataSet();
    public static CopyNumTemplate_DataSet copyNum = new CopyNumTemplate_DataSet(); 
    public static DailyTemplate_DataSet daily = new DailyTemplate_DataSet();
    public static DailyAwardTemplate_DataSet dailyAward = new DailyAwardTemplate_DataSet();
    /// <summary>
    /// Filled from the PetSkill_Data asset, whose name, unlike most, has no Template part.
    /// </summary>
    public static PetSkill_DataSet petSkill = new PetSkill_DataSet();
    public static FashionTemplate_DataSet fashion = new FashionTemplate_DataSet();
    public static DragonLairTemplate_DataSet dragonLair = new DragonLairTemplate_DataSet();
    public static PetExpTemplate_DataSet petEXP = new PetExpTemplate_DataSet();
    /// <summary>
    /// Filled from CopyTaskTemplate_Data; the next set is filled from CopyTaskAwardTemplate_Data.
    /// </summary>
    public static CopyTaskTemplate_DataSet copyRandomTask = new CopyTaskTemplate_DataSet();
    public static CopyTaskAwardTemplate_DataSet copyRandomTaskAward = new CopyTaskAwardTemplate_DataSet();
    public static XunBaoTemplate_DataSet xunBao = new XunBaoTemplate_DataSet();
    public static CopyServerTemplate_DataSet copyServer = new CopyServerTemplate_DataSet();
    public static XunBaoFinishAwardTemplate_DataSet finishAward = new XunBaoFinishAwardTemplate_DataSet();
    public static XunBaoDiscribeTemplate_DataSet xunBaoDiscribe = new XunBaoDiscribeTemplate_DataSet();
    public static ParameterTemplate_DataSet parameter = new ParameterTemplate_DataSet();
    public static MapUnlockCondition_DataSet mapUnlockCondition = new MapUnlockCondition_DataSet();
    public static CopyDifficultTemplate_DataSet copyDiffi = new CopyDifficultTemplate_DataSet();
    public static CopyNightmareTemplate_DataSet copyNightmare = new CopyNightmareTemplate_DataSet();
    public static TalentTemplate_DataSet talent = new TalentTemplate_DataSet();
    public static PassiveSkillTemplate_DataSet passive = new PassiveSkillTemplate_DataSet();
    public static GetPetTemplate_DataSet getPet = new GetPetTemplate_DataSet();
    public static PetPropertyTemplate_DataSet getPetProperty = new PetPropertyTemplate_DataSet();
    public static PetQualityTemplate_DataSet petQuality = new PetQualityTemplate_DataSet();
    public static PetAtlasTemplate_DataSet petAtlas = new PetAtlasTemplate_DataSet();
    public static PetMaterialTemplate_DataSet petMaterial = new PetMaterialTemplate_DataSet();
    public static PetAdvanceTemplate_DataSet petAdvance = new PetAdvanceTemplate_DataSet();
    public static ServerListTemplate_DataSet serverList = new ServerListTemplate_DataSet();
    public static ChallengeRewardTemplate_DataSet challengeReward = new ChallengeRewardTemplate_DataSet();
    public static LoadingTemplate_DataSet loading = new LoadingTemplate_DataSet();
    /// <summary>
    /// Filled from the AbilityEnhanceTemplate_Data asset and read through GetTips.
    /// </summary>
    public static AbilityEnhanceTemplate_DataSet tips = new AbilityEnhanceTemplate_DataSet();
    public static AppraiseTemplate_DataSet appraise = new AppraiseTemplate_DataSet();
    public static FriendInvitationTemplate_DataSet invitation = new FriendInvitationTemplate_DataSet();
    public static RoleGoldTemplate_DataSet roleGold = new RoleGoldTemplate_DataSet();
    public static TryExpTemplate_DataSet tryExp = new TryExpTemplate_DataSet();

    /// <summary>
    /// SetData sets this to true as soon as the download request finishes, before its error check.
    /// True therefore means the attempt ended, not that the tables loaded, and nothing here sets it
    /// back to false.
    /// </summary>
    public static bool m_isSetData
    {
        get;
        set;
    }

    /// <summary>
    /// Each lookup below only forwards its key to one data set's GetTemplate, and none of them
    /// checks that Init has run.
    /// </summary>
    public static JobAttributeTemplate GetJobAttTplt(uint key)
    {
        return jobAttTpltDS.GetTemplate(key);
    }

    public static ItemTemplate GetItemTplt(uint key)
    {
        return itemTpltDS.GetTemplate(key);
    }

    public static RollAwardTemplate GetRollAwardTplt(uint key)
    {
        return rollAwardTpltDS.GetTemplate(key);
    }

    public static ConvertItemTemplate GetConvertItemTplt(uint key)
    {
        return convertItemTpltDS.GetTemplate(key);
    }

    /// <summary>
    /// Keyed by the byte level each AdvanceTemplate node carries, and an unknown level gives null,
    /// as AdvanceTemplate_DataSet.GetTemplate shows.
    /// </summary>
    public static AdvanceTemplate GetAdvanceTplt(byte key)
    {
        return advanceTpltDS.GetTemplate(key);
    }

    public static MsgEventTemplate GetMsgEventTplt(uint key)
    {
        return msgEventTpltDS.GetTemplate(key);
    }

    /// <summary>
    /// Takes a byte key, so a caller holding a wider value must narrow it first.
    /// </summary>
    public static LevelupOpenTemplate GetLevelupOpenTplt(byte key)
    {
        return levelUpOpenTpltDS.GetTemplate(key);
    }

    public static RelationStageTemplate GetRelationStageTplt(byte key)
    {
        return relationStageTpltDS.GetTemplate(key);
    }
    public static GiftAwardTemplate GetGiftAwardTplt(uint key)
    {
        return giftAwardTpltDS.GetTemplate(key);
    }
    /// <summary>
    /// Also byte-keyed, like the two lookups above it.
    /// </summary>
    public static LevelupTemplate GetLevelupTplt(byte key)
    {
        return levelupTpltDS.GetTemplate(key);
    }

    public static LoginAwardTemplate GetLoginAwardTplt(uint key)
    {
        return loginAwardTpltDS.GetTemplate(key);
    }
    public static PayMoneyTemplate GetPayMoneyTplt(uint key)
    {
        return payMoneyTpltDS.GetTemplate(key);
    }



    public static SuccessTemplate GetSuccessTplt(uint key)
    {
        return successTpltDS.GetTemplate(key);
    }

    /// <summary>
    /// 通过Id返回副本数据结构
    /// </summary>
    public static CopyTemplate GetLevelsData(uint key)
    {
        return LevelsData.GetTemplate(key);
    }

    /// <summary>
    /// 通过Id返回怪物数据结构
    /// </summary>
    public static MonsterTemplate GetEnemyData(uint key)
    {
        return EnemyData.GetTemplate(key);
    }

    /// <summary>
    /// 通过Id返回技能数据结构
    /// </summary>
    public static SkillTemplate GetSkillData(uint key)
    {
        return skillData.GetTemplate(key);
    }

    public static TalkScriptTemplate GetTalkData(uint key)
    {
        return talkData.GetTemplate(key);
    }

    public static ServerTemplate GetServerData(uint key)
    {
        return serverData.GetTemplate(key);
    }

    /// <summary>
    /// The uint key is cast to byte with no range check, so in the default unchecked context only
    /// its low eight bits count. For example, 256 looks up row 0 and 300 looks up row 44.
    /// </summary>
    public static RoleExpTemplate GetRoleExpData(uint key)
    {
        return roleExpData.GetTemplate((byte)key);
    }

    public static EquipPropertyTemplate GetEquipData(uint key)
    {
        return equipData.GetTemplate(key);
    }

    /// <summary>
    /// Enhance, quality, compose and chat bubble lookups take byte keys, but the compose count
    /// lookup takes a uint.
    /// </summary>
    public static EquipInhanceTemplate GetEquipEnhanceData(byte key)
    {
        return equipEnhanceData.GetTemplate(key);
    }

    public static EquipQualityTemplate GetEquipQualityData(byte key)
    {
        return equipQualityData.GetTemplate(key);
    }
    public static EquipComposeTemplate GetEquipComposeData(byte key)
    {
        return equipComposeData.GetTemplate(key);
    }
    public static EquipComposeNumTemplate GetEquipComposeNumData(uint key)
    {
        return equipComposeNumData.GetTemplate(key);
    }

    public static ChatBubbleTemplate GetChatBubbleData(byte key)
    {
        return chatBubbleData.GetTemplate(key);
    }

    public static SoundTemplate GetSoundTemplate(uint key)
    {
        return soundData.GetTemplate(key);
    }

    public static AssetSkillTemplate GetAssetSkillTemplate(uint key)
    {
        return assetSkill.GetTemplate(key);
    }

    public static OpenTaskTemplate GetOpenTaskTemplate(uint key)
    {
        return openTask.GetTemplate(key);
    }
    
    public static CopyNumTemplate GetCopyNum(uint key)
    {
        return copyNum.GetTemplate(key);
    }

    public static DailyTemplate GetDailyData(uint key)
    {
        return daily.GetTemplate(key);
    }

    public static DailyAwardTemplate GetDailyAward(uint key)
    {
        return dailyAward.GetTemplate(key);
    }

    public static PetSkill GetPetSkill(uint key)
    {
        return petSkill.GetTemplate(key);
    }

    public static FashionTemplate GetFashion(uint key)
    {
        return fashion.GetTemplate(key);
    }

    /// <summary>
    /// Byte-keyed, like GetPetEXP below it.
    /// </summary>
    public static DragonLairTemplate GetDragonLairTemplate(byte key)
    {
        return dragonLair.GetTemplate(key);
    }

    public static PetExpTemplate GetPetEXP(byte key)
    {
        return petEXP.GetTemplate(key);
    }

    public static CopyTaskTemplate GetCopyRandomTask(uint key)
    {
        return copyRandomTask.GetTemplate(key);
    }

    /// <summary>
    /// Narrows the key to a byte the same way GetRoleExpData does. Keys 0 to 255 pass unchanged and
    /// larger ones wrap, so 257 becomes 1.
    /// </summary>
    public static CopyTaskAwardTemplate GetcopyRandomTaskAward(uint key)
    {
        return copyRandomTaskAward.GetTemplate((byte)key);
    }

    public static XunBaoTemplate GetXunBao(uint key)
    {
        return xunBao.GetTemplate(key);
    }

    public static CopyServerTemplate GetCopyServer(uint key)
    {
        return copyServer.GetTemplate(key);
    }

    /// <summary>
    /// Same byte narrowing as above, so keys above 255 wrap.
    /// </summary>
    public static XunBaoFinishAwardTemplate GetfinishAward(uint key)
    {
        return finishAward.GetTemplate((byte)key);
    }

    /// <summary>
    /// Same byte narrowing, so a key of 260 reads row 4.
    /// </summary>
    public static XunBaoDiscribeTemplate GetxunBaoDiscribe(uint key)
    {
        return xunBaoDiscribe.GetTemplate((byte)key);
    }

    /// <summary>
    /// Same byte narrowing, so parameter ids above 255 cannot be reached through this method.
    /// </summary>
    public static ParameterTemplate GetParameter(uint key)
    {
        return parameter.GetTemplate((byte)key);
    }

    /// <summary>
    /// 地图解锁条件
    /// </summary>
    public static MapUnlockCondition GetMapUnlockCondition(uint key)
    {
        return mapUnlockCondition.GetTemplate(key);
    }

    /// <summary>
    /// Returns whatever mapUnlockCondition.GetDataDic gives, keyed by uint, for callers that walk
    /// every condition instead of looking one up.
    /// </summary>
    public static Dictionary<uint, MapUnlockCondition> GetMapUnlockConditionDic()
    {
        return mapUnlockCondition.GetDataDic();
    }

    
    /// <summary>
    /// 难度副本
    /// </summary>
    public static CopyDifficultTemplate GetCopyDifficult(uint key)
    {
        return copyDiffi.GetTemplate(key);
    }

    public static CopyNightmareTemplate GetCopyNightmare(uint key)
    {
        return copyNightmare.GetTemplate(key);
    }

    public static TalentTemplate GetTalent(uint key)
    {
        return talent.GetTemplate(key);
    }

    public static PassiveSkillTemplate GetPassiveSkill(uint key)
    {
        return passive.GetTemplate(key);
    }

    public static GetPetTemplate GetPet(uint key)
    {
        return getPet.GetTemplate(key);
    }

    public static PetPropertyTemplate GetPetProperty(uint key)
    {
        return getPetProperty.GetTemplate(key);
    }

    /// <summary>
    /// Gives every pet property row at once through GetDataSet, for callers that iterate instead of
    /// looking up one key.
    /// </summary>
    public static Dictionary<uint, PetPropertyTemplate> GetPetPropertyDataSet()
    {
        return getPetProperty.GetDataSet();
    }

    /// <summary>
    /// Narrows the key to a byte like the other casting lookups, so 256 reads row 0.
    /// </summary>
    public static PetQualityTemplate GetPetQuality(uint key)
    {
        return petQuality.GetTemplate((byte)key);
    }

    /// <summary>
    /// Gives the full atlas through GetDataSet, while GetPetAtlas below reads one entry.
    /// </summary>
    public static Dictionary<uint, PetAtlasTemplate> GetPetAtlasAllData()
    {
        return petAtlas.GetDataSet();
    }

    public static PetAtlasTemplate GetPetAtlas(uint key)
    {
        return petAtlas.GetTemplate(key);
    }

    /// <summary>
    /// This is the only lookup here that takes an int key.
    /// </summary>
    public static PetMaterialTemplate GetPetMaterial(int key)
    {
        return petMaterial.GetTemplate(key);
    }

    /// <summary>
    /// Reads petMaterial's DataSet collection directly instead of going through a getter. Before
    /// Init loads PetMaterialTemplate_Data, it counts only what that set already holds.
    /// </summary>
    public static int GetMaterialCount()
    {
        return petMaterial.DataSet.Count;
    }

    public static PetAdvanceTemplate GetPetAdvance(uint key)
    {
        return petAdvance.GetTemplate(key);
    }

    public static ServerListTemplate GetServerList(uint key)
    {
        return serverList.GetTemplate(key);
    }
    
    /// <summary>
    /// Counts serverList's DataSet directly, so the result depends on whether
    /// ServerListTemplate_Data has been loaded yet.
    /// </summary>
    public static int GetServerNum()
    {
        return serverList.DataSet.Count;
    }

    public static ChallengeRewardTemplate GetChallengeReward(uint key)
    {
        return challengeReward.GetTemplate(key);
    }

    //加载界面
    public static LoadingTemplate GetLoading(uint key)
    {
        return loading.GetTemplate(key);
    }

    //能力提升提示
    public static AbilityEnhanceTemplate GetTips(uint key)
    {
        return tips.GetTemplate(key);
    }

    //评价模板
    public static AppraiseTemplate GetAppraise(uint key)
    {
        return appraise.GetTemplate(key);
    }

    //邀请模板
    public static FriendInvitationTemplate GetInvitation(uint key)
    {
        return invitation.GetTemplate(key);
    }

    /// <summary>
    /// The last two lookups take byte keys directly, so no narrowing happens inside them.
    /// </summary>
    public static RoleGoldTemplate GetRoleGold(byte key)
    {
        return roleGold.GetTemplate(key);
    }

    public static TryExpTemplate GetTryExp(byte key)
    {
        return tryExp.GetTemplate(key);
    }

    /// <summary>
    /// 加载XML文件，解析
    /// </summary>
    public static void Init()
    {
		// Each asset is routed by its exact, case-sensitive name. An asset whose name matches no
		// case is skipped without any message.
		foreach (var obj in ob_AllXML)
		{
			switch (obj.name)
			{
				case "JobAttributeTemplate_Data":
					// obj.ToString() supplies the text that Load parses, and for a TextAsset that
					// is the file's contents.
					jobAttTpltDS.Load(obj.ToString());
					break;
				case "ItemTemplate_Data":
					itemTpltDS.Load(obj.ToString());
					break;
				case "RollAwardTemplate_Data":
					rollAwardTpltDS.Load(obj.ToString());
					break;
				case "CopyTemplate_Data":
					LevelsData.Load(obj.ToString());
					break;
				case "MonsterTemplate_Data":
					EnemyData.Load(obj.ToString());
					break;
				case "ConvertItemTemplate_Data":
					convertItemTpltDS.Load(obj.ToString());
					break;
				case "SkillTemplate_Data":
					skillData.Load(obj.ToString());
					break;
				case "AdvanceTemplate_Data":
					advanceTpltDS.Load(obj.ToString());
					break;
				case "MsgEventTemplate_Data":
					msgEventTpltDS.Load(obj.ToString());
					break;
				case "LevelupOpenTemplate_Data":
					levelUpOpenTpltDS.Load(obj.ToString());
					break;
				case "RelationStageTemplate_Data":
					relationStageTpltDS.Load(obj.ToString());
					break;
				case "TalkScriptTemplate_Data":
					talkData.Load(obj.ToString());
					break;
				case "ServerTemplate_Data":
					serverData.Load(obj.ToString());
					break;
				case "GiftAwardTemplate_Data":
					giftAwardTpltDS.Load(obj.ToString());
					break;
				case "LevelupTemplate_Data":
					levelupTpltDS.Load(obj.ToString());
					break;
				case "LoginAwardTemplate_Data":
					loginAwardTpltDS.Load(obj.ToString());
					break;
				case "PayMoneyTemplate_Data":
					payMoneyTpltDS.Load(obj.ToString());
					break;
				case "SuccessTemplate_Data":
					successTpltDS.Load(obj.ToString());
					break;
				case "RoleExpTemplate_Data":
					roleExpData.Load(obj.ToString());
					break;
				case "EquipPropertyTemplate_Data":
					equipData.Load(obj.ToString());
					break;
				case "EquipInhanceTemplate_Data":
					equipEnhanceData.Load(obj.ToString());
					break;
				case "EquipComposeTemplate_Data":
					equipComposeData.Load(obj.ToString());
					break;
				case "EquipComposeNumTemplate_Data":
					equipComposeNumData.Load(obj.ToString());
					break;
				case "EquipQualityTemplate_Data":
					equipQualityData.Load(obj.ToString());
					break;
				case "ChatBubbleTemplate_Data":
					chatBubbleData.Load(obj.ToString());
					break;
				case "SoundTemplate_Data":
					soundData.Load(obj.ToString());
					break;
				case "AssetSkillTemplate_Data":
					assetSkill.Load(obj.ToString());
					break;
				case "OpenTaskTemplate_Data":
					openTask.Load(obj.ToString());
					break;
				case "CopyNumTemplate_Data":
					copyNum.Load(obj.ToString());
					break;
				case "DailyTemplate_Data":
					daily.Load(obj.ToString());
					break;
				case "DailyAwardTemplate_Data":
					dailyAward.Load(obj.ToString());
					break;
				case "CopyTaskTemplate_Data":
					copyRandomTask.Load(obj.ToString());
					break;
				case "CopyTaskAwardTemplate_Data":
					copyRandomTaskAward.Load(obj.ToString());
					break;
				case "XunBaoTemplate_Data":
					xunBao.Load(obj.ToString());
					break;
				case "CopyServerTemplate_Data":
					copyServer.Load(obj.ToString());
					break;
				case "XunBaoFinishAwardTemplate_Data":
					finishAward.Load(obj.ToString());
					break;
				case "XunBaoDiscribeTemplate_Data":
					xunBaoDiscribe.Load(obj.ToString());
					break;
				case "ParameterTemplate_Data":
					parameter.Load(obj.ToString());
					break;
				case "MapUnlockCondition_Data":
					mapUnlockCondition.Load(obj.ToString());
					break;
				case "PetSkill_Data":
					petSkill.Load(obj.ToString());
					break;
				case "CopyDifficultTemplate_Data":
					copyDiffi.Load(obj.ToString());
					break;
				case "CopyNightmareTemplate_Data":
					copyNightmare.Load(obj.ToString());
					break;
				case "TalentTemplate_Data":
					talent.Load(obj.ToString());
					break;
				case "PassiveSkillTemplate_Data":
					passive.Load(obj.ToString());
					break;
				case "GetPetTemplate_Data":
					getPet.Load(obj.ToString());
					break;
				case "PetPropertyTemplate_Data":
					getPetProperty.Load(obj.ToString());
					break;
				case "FashionTemplate_Data":
					fashion.Load(obj.ToString());
					break;
				case "PetQualityTemplate_Data":
					petQuality.Load(obj.ToString());
					break;
				case "PetAtlasTemplate_Data":
					petAtlas.Load(obj.ToString());
					break;
				case "DragonLairTemplate_Data":
					dragonLair.Load(obj.ToString());
					break;
				case "PetExpTemplate_Data":
					petEXP.Load(obj.ToString());
					break;
				case "PetMaterialTemplate_Data":
					petMaterial.Load(obj.ToString());
					break;
				case "PetAdvanceTemplate_Data":
					petAdvance.Load(obj.ToString());
					break;
				case "ServerListTemplate_Data":
					serverList.Load(obj.ToString());
					break;
				case "ChallengeRewardTemplate_Data":
					challengeReward.Load(obj.ToString());
					break;
				case "LoadingTemplate_Data":
					loading.Load(obj.ToString());
					break;
				case "AbilityEnhanceTemplate_Data":
					tips.Load(obj.ToString());
					break;
				case "AppraiseTemplate_Data":
					appraise.Load(obj.ToString());
					break;
				case "FriendInvitationTemplate_Data":
					invitation.Load(obj.ToString());
					break;
				case "RoleGoldTemplate_Data":
					roleGold.Load(obj.ToString());
					break;
				case "TryExpTemplate_Data":
					tryExp.Load(obj.ToString());
					break;
			}
		}
        // Runs after the loop, so the count reflects the ServerTemplate_Data rows just loaded. It
        // reads serverData.DataSet directly, and with no such asset in the bundle it counts only
        // what serverData already held.
        PublicMsg.Instance.serverCounts = serverData.DataSet.Count;
    }

    /// <summary>
    /// This is a Unity coroutine and must be run with StartCoroutine, because the download advances
    /// between frames. It does nothing once ob_AllXML is set, so the tables load at most once per
    /// successful download.
    /// </summary>
    public static  IEnumerator SetData()
    {
        if (ob_AllXML == null)
        {
            string path = string.Empty;
			// The host comes from NetworkNomarl.createRolePath, and the rest of the path is a
			// fixed bundle location.
			path = "http://" + NetworkNomarl.createRolePath + "/php/Game/xml/XML_ANDROID_ChineseMainland.unity3d";

			UnityEngine.WWW www = new UnityEngine.WWW(path);
         
            // Yielding the WWW suspends the coroutine until the request completes or fails.
            yield return www;
            m_isSetData = true;

            // A request can report no error and still yield no bundle, so both are checked. On
            // failure ob_AllXML stays null, which lets a later call to SetData try the download
            // again.
            if (!string.IsNullOrEmpty(www.error) || www.assetBundle == null)
            {
                Debug.LogError("DataManager.SetData load failed: " + path + " " + www.error);
                yield break;
            }

            // ob_AllXML must be assigned before Init runs, because Init walks this array.
            ob_AllXML = www.assetBundle.LoadAll();
            Init();
        }
    }

}
