/*
 * Plays the "Death" animation and goes idle once it stops. When BoxingDataSeting marks the round
 * as ended, the animation is skipped and idle follows on the first Execute. In both cases Exit
 * calls RoleDeath, which reports the death end to the game controller.
 */
using UnityEngine;

public class Role_DeathState : State<RoleCtrl> 
{
    private static Role_DeathState instance;

    public static Role_DeathState Instance()
    {
        if (instance == null)
        {
            instance = new Role_DeathState();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
		if(!BoxingDataSeting.Instance.isCopyEndRound)
		{
        	Entity.PlayDeathActive();
		}
		Entity.currentState = RoleCtrl.State.death;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
		if(!BoxingDataSeting.Instance.isCopyEndRound)
		{
	        if(!Entity.IsDeathPlaying())
	        {
	            Entity.GetFSM().ChangeState(Role_IdelState.Instance());
	        }
		}else
		{
			Entity.GetFSM().ChangeState(Role_IdelState.Instance());
		}
    }
    
    public override void Exit(RoleCtrl Entity)
    {
		Entity.RoleDeath();
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        return false;
    }
}
