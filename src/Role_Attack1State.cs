/*
 * The first attack state. Enter starts attack 1, and Execute waits until the role reports that the
 * attack has ended. It then passes the chain on by sending message 1, after a 0.5 second delay, to
 * nextAttackID. If there is no next target, it marks the whole attack as finished. It then returns
 * to idle, and Exit reports skill1DPS as the damage.
 */
using UnityEngine;

public class Role_Attack1State : State<RoleCtrl> 
{
    private static Role_Attack1State instance;

    public static Role_Attack1State Instance()
    {
        if (instance == null)
        {
            instance = new Role_Attack1State();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.StartAttack(1);
        Entity.currentState = RoleCtrl.State.attack1;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        //执行动画后发送的碰撞检测
        if(Entity.IsAttackEnd())
        {
			if(Entity.nextAttackID != EntityID.NULL)
			{
				
	            // The receiving role handles message 1 in Role_IdelState by entering its own
	            // Role_Attack1State.
	            MessageDispatcher.Instance().DispatchMessage(0.5f,Entity.ID(),
	                                                         (int)Entity.nextAttackID,
	                                                         1,Entity);
			}else
			{
				Entity.gameRunTimeCtrl.isEndAttack = true;
			}

        	Entity.GetFSM().ChangeState(Role_IdelState.Instance());
            // The flag is cleared so the next attack does not see a stale end and finish at once.
            Entity.SetAttackEnd(false);
		}
    }
    
    public override void Exit(RoleCtrl Entity)
    {
        Entity.SendGameCtrlAttackData(Entity.skill1DPS);
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {

        return false;
    }
}
