/*
 * Relays three animation events, raised by name from animation clips on this object, to delegates
 * that other code assigns. Each relay checks its delegate for null, so an event with no handler
 * assigned does nothing.
 */
using UnityEngine;

public class AnimationStateEventCtrl : MonoBehaviour 
{
	public delegate void AttackEndDelegate(AnimationEvent msg);
	public delegate void AttackDoingOneDelegate(AnimationEvent msg);
	public delegate void AttackDoingTwoDelegate(AnimationEvent msg);
	
	public AttackEndDelegate attackEnd;
	public AttackDoingOneDelegate attackOne;
	public AttackDoingTwoDelegate attackTwo;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void AttackEnd(AnimationEvent msg)
	{
		if(attackEnd!=null)
		{
			attackEnd(msg);
		}
	}
	
	public void AttackDoingOne(AnimationEvent msg)
	{
		if(attackOne!=null)
		{
			attackOne(msg);
		}
	}
	
	public void AttackDoingTwo(AnimationEvent msg)
	{
		if(attackTwo!=null)
		{
			attackTwo(msg);
		}
	}
}
