/*
 * The third attack state follows the same cycle, but starts attack 3 and sends message 3 to
 * nextAttackID after 0.5 seconds. When there is no next target, it sets isEndAttack instead. It
 * reports skill3DPS when it is left.
 */
using UnityEngine;

public class Role_Attack3State : State<RoleCtrl> 
{
    private static Role_Attack3State instance;

    public static Role_Attack3State Instance()
    {
        if (instance == null)
        {
            instance = new Role_Attack3State();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.StartAttack(3);
        Entity.currentState = RoleCtrl.State.attack3;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        if(Entity.IsAttackEnd())
		{
			if(Entity.nextAttackID != EntityID.NULL)
			{
	            // Message 3 makes an idle receiver enter Role_Attack3State.
	            MessageDispatcher.Instance().DispatchMessage(0.5f,Entity.ID(),
	                                                         (int)Entity.nextAttackID,3,Entity);
			}else
			{
				Entity.gameRunTimeCtrl.isEndAttack = true;
			}

            Entity.GetFSM().ChangeState(Role_IdelState.Instance());

            // The flag is cleared after the change so the next attack state starts from false.
            Entity.SetAttackEnd(false);
        }
    }

    public override void Exit(RoleCtrl Entity)
    {
        Entity.SendGameCtrlAttackData(Entity.skill3DPS);
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        return false;
    }
}
