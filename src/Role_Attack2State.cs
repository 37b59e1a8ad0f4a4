/*
 * The second attack state follows the same cycle as attack 1, but starts attack 2 and sends
 * message 2 to nextAttackID after 0.5 seconds. When there is no next target, it sets isEndAttack
 * instead. On leaving, it reports skill2DPS as the damage.
 */
using UnityEngine;

public class Role_Attack2State : State<RoleCtrl> 
{
    private static Role_Attack2State instance;

    public static Role_Attack2State Instance()
    {
        if (instance == null)
        {
            instance = new Role_Attack2State();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.StartAttack(2);
        Entity.currentState = RoleCtrl.State.attack2;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        if(Entity.IsAttackEnd())
		{
			if(Entity.nextAttackID != EntityID.NULL)
			{
	            // Message 2 puts the receiving idle role into its own Role_Attack2State.
	            MessageDispatcher.Instance().DispatchMessage(0.5f,Entity.ID(),
	                                                         (int)Entity.nextAttackID,2,Entity);
			}else
			{
				Entity.gameRunTimeCtrl.isEndAttack = true;
			}

            Entity.GetFSM().ChangeState(Role_IdelState.Instance());

            // The flag is reset after the state change, so the next attack waits for a fresh end
            // signal.
            Entity.SetAttackEnd(false);
        }
    }

    public override void Exit(RoleCtrl Entity)
    {
        Entity.SendGameCtrlAttackData(Entity.skill2DPS);
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        return false;
    }
}
