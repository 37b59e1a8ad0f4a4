/// <summary>
/// Holds one skill row as loaded by SkillTemplate_DataSet: identifiers, costs and requirements,
/// attack timing, and three stages of effect settings. Byte fields take values from 0 to 255, float
/// fields hold delays, and uint fields hold counts, speeds and IDs.
/// </summary>
public class SkillTemplate
{
	public uint ID;
	
	public uint skillID;
	
	public uint iconID;
	
	public string skillName;
	
	public byte number;
	
	public byte level;
	
	public byte function;
	
	public uint value;
	
	public uint rate;
	
	public byte studylevel;
	
	public uint gold;

	public uint itemID;
	
	public uint itemNum;
	
	public uint Target;
	
	public string AttackName;
	
	public byte Attackways;
	
	public byte NeedEventCount;
	
	public float DelayStart;
	
	public uint MoveSpeed;
	
	public uint BackSpeed;
	
	public float DelayHit;
	
	public float RepeatHit;
	
	public byte HitNum;
	
	public byte CamMoveNum;
	
	public float DelayCameraMove;
	
	public float DelayEndAttack;
	
	public string firstEffect;
	
	public string firstSound;
	
	/// <summary>
	/// The pre_, atk_ and hit_ groups use the same eight fields in the same order. Each group
	/// follows a pair of effect and sound names: firstEffect/firstSound, courseEffect/courseSound,
	/// hitEffect/hitSound.
	/// </summary>
	public byte pre_EffectPostion;
	
	public byte pre_StartWay;
	
	public float pre_DelayEffect;
	
	public uint pre_EventNum;
	
	public byte pre_ISMove;
	
	public byte pre_TargetPostion;
	
	public byte pre_IsForwardTarget;
	
	public uint pre_MoveSpeed;
	
	public string courseEffect;
	
	public string courseSound;
	
	public byte atk_EffectPostion;
	
	public byte atk_StartWay;
	
	public float atk_DelayEffect;
	
	public uint atk_EventNum;
	
	public byte atk_ISMove;
	
	public byte atk_TargetPostion;
	
	public byte atk_IsForwardTarget;
	
	public uint atk_MoveSpeed;
	
	public string hitEffect;
	
	public string hitSound;
	
	public byte hit_EffectPostion;
	
	public byte hit_StartWay;
	
	public float hit_DelayEffect;
	
	public uint hit_EventNum;
	
	public byte hit_ISMove;
	
	public byte hit_TargetPostion;
	
	public byte hit_IsForwardTarget;
	
	public uint hit_MoveSpeed;
	
	public string Decribe;
}
