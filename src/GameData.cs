/*
 * Builds a boxing match scene step by step, one step per frame, by loading prefabs from Resources,
 * instantiating them as children of this object and caching their controller components. Update
 * calls Loading while isLoading is true. curPart names the current step, and each branch advances
 * it, so later steps can rely on references stored by earlier ones, such as the camera used by the
 * background UI. The enemy steps depend on BoxingDataSeting's current type: boss fights collect
 * role prefabs, while other fights look up enemy slots. The last step wires the controllers to
 * each other, then a short frame delay runs before the runtime controller is initialised and
 * loading stops.
 */
using UnityEngine;

public class GameData : MonoBehaviour {

	/// <summary>
	/// The loading steps run in order from part0 to part25. None is the final step after part25: it
	/// waits a few frames and then starts the game runtime, so it is not an idle state.
	/// </summary>
	public enum Parts
	{
		None,
		part0,
		part1,
		part2,
		part3,
		part4,
		part5,
		part6,
		part7,
		part8,
		part9,
		part10,
		part11,
		part12,
		part13,
		part14,
		part15,
		part16,
		part17,
		part18,
		part19,
		part20,
		part21,
		part22,
		part23,
		part24,
		part25,
	}

	/// <summary>
	/// Starts at part0, so a fresh instance runs the whole sequence from the beginning.
	/// </summary>
	public Parts curPart = Parts.part0;

	/// <summary>
	/// Frame counter shared by the part0 delay and the None delay; each of them resets it to 0 when
	/// its delay ends.
	/// </summary>
	public int temIndex;
	/// <summary>
	/// Cleared once the runtime is initialised, which stops Update from calling Loading again.
	/// </summary>
	public bool isLoading = true;
	public GameObject loadingPic;

	public LoadingCtrl loadingCtrl;
	public CameraCtrl cameraCtrl;
	public SoundsCtrl soundCtrl;
	public EnemyEquipCtrl enemyEquipCtrl;
	public RoundCtrl roundCtrl;
	public BackGroundCtrl backGroundCtrl;
	public BallManager ballManager;
	public AngerCtrl angerCtrl;
	public HPCtrl hpCtrl;
	public GoldCtrl goldCtrl;
	public SkillsCtrl skillCtrl;
	public CardsMaster cardMaster;
	public CardEffectsCtrl cardEffectsCtrl; 
	public NewGameRunTimeCtrl gameRunTimeCtrl;	

	/// <summary>
	/// Receives each enemy slot's data through GetEnemyMessage's ref parameter; the same field is
	/// reused for every slot query from 0 to 9.
	/// </summary>
	public MonsterTemplate monster1;

	void Start () {
	
	}

	void Update () {
		if (isLoading)
		{
			Loading();
		}
	}

	public void Loading()
	{
		// Runs after part25. The counter is tested before it is incremented. Starting from 0, the
		// frames with temIndex 0 to 10 only count; on the twelfth frame temIndex is 11, so the
		// runtime starts, and the increment below still runs and leaves temIndex at 1.
		if (curPart == Parts.None)
		{
			if (temIndex > 10)
			{
				loadingCtrl.RandomShowPic();
				
				// The runtime controller gets the loading picture and loading controller before
				// Init, and gameRunTimeCtrl must already have been set by the part25 step.
				gameRunTimeCtrl.loadingPic = loadingPic;
				gameRunTimeCtrl.loadingCtrl = loadingCtrl;
				gameRunTimeCtrl.Init();
				
				temIndex = 0;
				isLoading = false;
			}
			temIndex ++;
		}
		else if (curPart == Parts.part0)
		{
			// The counter is incremented before the test, so this step moves on in its sixth frame
			// (temIndex 6 > 5) and resets the counter for the None step.
			temIndex ++;
			if (temIndex > 5)
			{
				GameObject cardEffectsPref = Resources.Load("Boxing/new/CardMoudle") as GameObject;
				curPart = Parts.part1;
				temIndex = 0;
			}
		}
		else if (curPart == Parts.part1)
		{
			GameObject cameraPref = Resources.Load("Boxing/new/1CameraMoudle") as GameObject;
			// Spawned at the prefab's own position with no rotation; the modules below follow the
			// same pattern.
			GameObject camera = Instantiate(cameraPref,cameraPref.transform.position,Quaternion.identity) as GameObject;
			cameraCtrl = camera.GetComponent<CameraCtrl>();
			// Parenting under this object keeps the module in the same hierarchy as GameData.
			camera.transform.parent = this.transform;
			curPart = Parts.part2;
		}
		else if (curPart == Parts.part2)
		{
			GameObject soundPref = Resources.Load("Boxing/new/2SoundsMoudle") as GameObject;
			GameObject sond = Instantiate(soundPref,soundPref.transform.position,Quaternion.identity) as GameObject;
			soundCtrl = sond.GetComponent<SoundsCtrl>();
			sond.transform.parent = this.transform;
			curPart = Parts.part3;
		}
		else if (curPart == Parts.part3)
		{
			GameObject equipPref = Resources.Load("Boxing/new/2EquipMoudle") as GameObject;
			GameObject equip = Instantiate(equipPref,equipPref.transform.position,Quaternion.identity) as GameObject;
			enemyEquipCtrl = equip.GetComponent<EnemyEquipCtrl>();
			equip.transform.parent = this.transform;
			curPart = Parts.part4;
		}
		else if (curPart == Parts.part4)
		{
			GameObject roundPref = Resources.Load("Boxing/new/2Round_text") as GameObject;
			GameObject round = Instantiate(roundPref,roundPref.transform.position,Quaternion.identity) as GameObject;
			roundCtrl = round.GetComponent<RoundCtrl>();
			round.transform.parent = this.transform;
			curPart = Parts.part5;
		}
		else if (curPart == Parts.part5)
		{
			GameObject bgPref = Resources.Load("Boxing/new/3BGMoudle") as GameObject;
			GameObject bg = Instantiate(bgPref,bgPref.transform.position,Quaternion.identity) as GameObject;
			backGroundCtrl = bg.GetComponent<BackGroundCtrl>();
			bg.transform.parent = this.transform;
			// Both UI cameras point at the camera spawned in part1, so that step must come before
			// this one or cameraCtrl is unset.
			backGroundCtrl.uiManager.uiCameras[0].camera = cameraCtrl.camera.camera;
			backGroundCtrl.uiManager.rayCamera = cameraCtrl.camera.camera;
			curPart = Parts.part6;			
		}
		else if (curPart == Parts.part6)
		{
			GameObject ballPref = Resources.Load("Boxing/new/3BallMoudle") as GameObject;
			GameObject ball = Instantiate(ballPref,ballPref.transform.position,Quaternion.identity) as GameObject;
			ballManager = ball.GetComponent<BallManager>();
			ball.transform.parent = this.transform;
			curPart = Parts.part7;
		}
		else if (curPart == Parts.part7)
		{
			GameObject angerPref = Resources.Load("Boxing/new/4AngerMoudle") as GameObject;
			GameObject anger = Instantiate(angerPref,angerPref.transform.position,Quaternion.identity) as GameObject;
			angerCtrl = anger.GetComponent<AngerCtrl>();
			anger.transform.parent = this.transform;
			curPart = Parts.part8;
		}
		else if (curPart == Parts.part8)
		{
			GameObject hpPref = Resources.Load("Boxing/new/5HPMoudle") as GameObject;
			GameObject hp = Instantiate(hpPref,hpPref.transform.position,Quaternion.identity) as GameObject;
			hpCtrl = hp.GetComponent<HPCtrl>();
			hp.transform.parent = this.transform;
			curPart = Parts.part9;
		}
		else if (curPart == Parts.part9)
		{
			GameObject goldPref = Resources.Load("Boxing/new/GoldMoudle") as GameObject;
			GameObject gold = Instantiate(goldPref,goldPref.transform.position,Quaternion.identity) as GameObject;
			goldCtrl = gold.GetComponent<GoldCtrl>();
			gold.transform.parent = this.transform;
			curPart = Parts.part10;
		}
		else if (curPart == Parts.part10)
		{
			GameObject skillPref = Resources.Load("Boxing/new/SkillMoudle") as GameObject;
			GameObject skill = Instantiate(skillPref,skillPref.transform.position,Quaternion.identity) as GameObject;
			skillCtrl = skill.GetComponent<SkillsCtrl>();
			skill.transform.parent = this.transform;

			// Needs the gold module spawned in part9, one step earlier.
			skillCtrl.goldCtrl = goldCtrl;

			curPart = Parts.part11;
		}
		else if (curPart == Parts.part11)
		{
			GameObject cardMasterPref = Resources.Load("Boxing/new/CardMoudle") as GameObject;
			GameObject cardmaster = Instantiate(cardMasterPref,cardMasterPref.transform.position,Quaternion.identity) as GameObject;
			cardMaster = cardmaster.GetComponent<CardsMaster>();
			// The card master and card effects controllers are taken from the same instantiated
			// object.
			cardEffectsCtrl = cardmaster.GetComponent<CardEffectsCtrl>();
			cardmaster.transform.parent = this.transform;
			curPart = Parts.part12;
		}
		else if (curPart == Parts.part12)
		{
			// The player's job value is appended to the path, so a value of 3 gives the path
			// Role2.0/Role3.
			GameObject rolePref = Resources.Load("Role2.0/Role" + PlayerDataCtrl.Instance.m_byJob) as GameObject;
			curPart = Parts.part13;
		}
		else if (curPart == Parts.part13)
		{
			GameObject pointsPref = Resources.Load("Point/Points") as GameObject;
			curPart = Parts.part14;
		}
		else if (curPart == Parts.part14)
		{
			// Boss and Copy fights continue to part15, where slots 0 to 4 are handled; any other
			// type jumps straight to part20 and skips them.
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{
				GameObject bossPref = Resources.Load("Enemy2.0/20000") as GameObject;

				curPart = Parts.part15;
			}
			else if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Copy)
			{
				curPart = Parts.part15;
			}
			else
			{
				curPart = Parts.part20;
			}
		}
		else if (curPart == Parts.part15)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{
				// In boss fights the five steps part15 to part19 add Role1 to Role5 to
				// tempBossRoles, in that order.
				GameObject enemyRolePref = Resources.Load("Role2.0/Role1") as GameObject;

				BoxingDataSeting.Instance.tempBossRoles.Add(enemyRolePref);
			}
			else
			{
				// Non-boss fights query enemy slots 0 to 4 across part15 to part19. An asset path
				// is built only when the call reports success and a monster was written back.
				if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,0) && monster1 != null)
				{
					GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
				}
				
			}
			curPart = Parts.part16;
		}
		else if (curPart == Parts.part16)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{
				GameObject enemyRolePref = Resources.Load("Role2.0/Role2") as GameObject;

				BoxingDataSeting.Instance.tempBossRoles.Add(enemyRolePref);
			}
			else
			{
				if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,1) && monster1 != null)
				{
					GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
				}
			}
			curPart = Parts.part17;
		}
		else if (curPart == Parts.part17)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{				
				GameObject enemyRolePref = Resources.Load("Role2.0/Role3") as GameObject;

				BoxingDataSeting.Instance.tempBossRoles.Add(enemyRolePref);
			}
			else
			{
				if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,2) && monster1 != null)
				{
					GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
				}
			}
			curPart = Parts.part18;
		}
		else if (curPart == Parts.part18)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{				
				GameObject enemyRolePref = Resources.Load("Role2.0/Role4") as GameObject;

				BoxingDataSeting.Instance.tempBossRoles.Add(enemyRolePref);
			}
			else
			{
				if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,3) && monster1 != null)
				{
					GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
				}
			}
			curPart = Parts.part19;
		}
		else if (curPart == Parts.part19)
		{
			if (BoxingDataSeting.Instance.currentType == BoxingDataSeting.BoxingType.Boss)
			{				
				GameObject enemyRolePref = Resources.Load("Role2.0/Role5") as GameObject;

				BoxingDataSeting.Instance.tempBossRoles.Add(enemyRolePref);
			}
			else
			{
				if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,4) && monster1 != null)
				{
					GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
				}
			}		
			curPart = Parts.part20;
		}
		else if (curPart == Parts.part20)
		{
			// Slots 5 to 9 are queried in part20 to part24 for every fight type, including boss
			// fights.
			if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,5) && monster1 != null)
			{
				GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
			}		
			curPart = Parts.part21;
		}
		else if (curPart == Parts.part21)
		{
			if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,6) && monster1 != null)
			{
				GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
			}		
			curPart = Parts.part22;
		}
		else if (curPart == Parts.part22)
		{
			if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,7) && monster1 != null)
			{
				GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
			}		
			curPart = Parts.part23;
		}
		else if (curPart == Parts.part23)
		{
			if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,8) && monster1 != null)
			{
				GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
			}		
			curPart = Parts.part24;
		}
		else if (curPart == Parts.part24)
		{
			if (BoxingDataSeting.Instance.GetEnemyMessage(ref monster1,9) && monster1 != null)
			{
				GameObject monster1Pref = Resources.Load("Enemy2.0/" + monster1.assetID.ToString()) as GameObject;
			}		
			curPart = Parts.part25;
		}
		else if (curPart == Parts.part25)
		{
			GameObject gameRuntimePref = Resources.Load("Boxing/new/NewGameRunTimeCtrl") as GameObject;
			GameObject game = Instantiate(gameRuntimePref,gameRuntimePref.transform.position,Quaternion.identity) as GameObject;
			gameRunTimeCtrl = game.GetComponent<NewGameRunTimeCtrl>();
			game.transform.parent = this.transform;
			
			// The runtime receives every module cached in part1 to part11, which is why this step
			// must come last.
			gameRunTimeCtrl.ballManager = ballManager;
			gameRunTimeCtrl.hpCtrl = hpCtrl;
			gameRunTimeCtrl.skillsCtrl = skillCtrl;
			gameRunTimeCtrl.cardsMaster = cardMaster;
			gameRunTimeCtrl.goldCtrl = goldCtrl;
			gameRunTimeCtrl.angerCtrl = angerCtrl;
			gameRunTimeCtrl.enemyEquipCtrl = enemyEquipCtrl;
			gameRunTimeCtrl.cameraCtrl = cameraCtrl;
			gameRunTimeCtrl.backGroundCtrl = backGroundCtrl;
			gameRunTimeCtrl.soundsCtrl = soundCtrl;
			gameRunTimeCtrl.roundCtrl = roundCtrl;
			
			
			// Cross-references between modules are set only now, once every module exists.
			ballManager.gameRunTimeCtrl = gameRunTimeCtrl;
			ballManager.angerCtrl = angerCtrl;
			ballManager.goldCtrl = goldCtrl;
			
			angerCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			angerCtrl.ballManager = ballManager;
			
			hpCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			hpCtrl.ballManager = ballManager;
			hpCtrl.goldCtrl = goldCtrl;
			
			cardMaster.gameRunTimeCtrl = gameRunTimeCtrl;
			cardEffectsCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			
			goldCtrl.gameRunTimeCtrl = gameRunTimeCtrl;
			goldCtrl.ballManager = ballManager;
			// Reads planesManager from the newly spawned runtime, so the gold module shares the
			// runtime's planes manager.
			goldCtrl.planesManager = gameRunTimeCtrl.planesManager;
			goldCtrl.cardEffectCtrl = cardEffectsCtrl;
			
			skillCtrl.GameRuntime = gameRunTimeCtrl;
			skillCtrl.goldCtrl = goldCtrl;
			skillCtrl.angerCtrl = angerCtrl;
			
			cameraCtrl.gameRunTimeCtrl = gameRunTimeCtrl;

			// Moves the card module under the background's bg object, replacing the parent set in
			// part11, so it follows the background's transform.
			cardMaster.gameObject.transform.parent = backGroundCtrl.bg.transform;

			// Switching to None starts the closing frame delay before Init.
			curPart = Parts.None;
		}
	}
}
