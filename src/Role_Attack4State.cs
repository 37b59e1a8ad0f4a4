/*
 * The fourth attack state starts attack 4 and, once the attack ends, sends message 4 to
 * nextAttackID. When there is no next target, it sets isEndAttack instead. It then goes idle, and
 * unlike the other attack states its Exit reports zero damage.
 */
using UnityEngine;

public class Role_Attack4State : State<RoleCtrl> 
{
    private static Role_Attack4State instance;

    public static Role_Attack4State Instance()
    {
        if (instance == null)
        {
            instance = new Role_Attack4State();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.StartAttack(4);
        Entity.currentState = RoleCtrl.State.attack4;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        if(Entity.IsAttackEnd())
        {
			if(Entity.nextAttackID != EntityID.NULL)
			{
	            // Message 4 makes the receiving idle role choose attack 1, 2 or 3 from its own
	            // currentSkill.
	            MessageDispatcher.Instance().DispatchMessage(0.5f,Entity.ID(),
	                                                         (int)Entity.nextAttackID,4,Entity);
			}else
			{
				Entity.gameRunTimeCtrl.isEndAttack = true;
			}

            Entity.GetFSM().ChangeState(Role_IdelState.Instance());
            
            Entity.SetAttackEnd(false);
        }
    }
    
    public override void Exit(RoleCtrl Entity)
    {
        Entity.SendGameCtrlAttackData(0);
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {

        return false;
    }
}
