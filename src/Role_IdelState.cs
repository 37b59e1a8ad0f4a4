using UnityEngine;

/// <summary>
/// The resting state between attacks. While canActive is true, it turns attack telegrams into state
/// changes: messages 1, 2 and 3 enter the matching attack state. Message 4 chooses the attack from
/// currentSkill. A handled telegram returns true; any other message code, or any telegram while
/// canActive is false, returns false.
/// </summary>
public class Role_IdelState : State<RoleCtrl> 
{
    private static Role_IdelState instance;

    public static Role_IdelState Instance()
    {
        if (instance == null)
        {
            instance = new Role_IdelState();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.currentState = RoleCtrl.State.idel;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        
    }
    
    public override void Exit(RoleCtrl Entity)
    {
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        if (telegram.Msg == 1) 
        {
			if(Entity.canActive)
			{
            	Entity.GetFSM().ChangeState(Role_Attack1State.Instance());
            	return true;
			}
        }
		else if(telegram.Msg == 2)
		{
			if(Entity.canActive)
			{
            	Entity.GetFSM().ChangeState(Role_Attack2State.Instance());
            	return true;
			}
		}else if (telegram.Msg == 3)
		{
			if(Entity.canActive)
			{
				Entity.GetFSM().ChangeState(Role_Attack3State.Instance());
				return true;
			}
		}else if (telegram.Msg == 4) 
		{
			if(Entity.canActive)
			{
				// A currentSkill outside 1 to 3 makes no change, but the telegram is still
				// reported as handled.
				switch(Entity.currentSkill)
				{
				case 1:
					Entity.GetFSM().ChangeState(Role_Attack1State.Instance());
					break;
				case 2:
					Entity.GetFSM().ChangeState(Role_Attack2State.Instance());
					break;
				case 3:
					Entity.GetFSM().ChangeState(Role_Attack3State.Instance());
					break;
				}
				return true;
			}
		}
        return false;
    }
}
