using UnityEngine;

/// <summary>
/// Only records RoleCtrl.State.hit as the current state. Its Execute never changes state, and
/// OnMessage rejects every telegram, so nothing in this state leads out of it.
/// </summary>
public class Role_HitState : State<RoleCtrl> 
{
    private static Role_HitState instance;

    public static Role_HitState Instance()
    {
        if (instance == null)
        {
            instance = new Role_HitState();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
		Entity.currentState = RoleCtrl.State.hit;
    }
    
    public override void Execute(RoleCtrl Entity)
    {

    }
    
    public override void Exit(RoleCtrl Entity)
    {

    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        return false;
    }
}
