/*
 * The entry state set in StartStateMachine. It plays the "Come" animation and changes to idle on
 * the first Execute after the animation has stopped.
 */
using UnityEngine;

public class Role_ComeState : State<RoleCtrl> 
{
    private static Role_ComeState instance;

    public static Role_ComeState Instance()
    {
        if (instance == null)
        {
            instance = new Role_ComeState();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {
        Entity.PlayComeActive();
        Entity.currentState = RoleCtrl.State.come;
    }
    
    public override void Execute(RoleCtrl Entity)
    {
        if(!Entity.IsComePlaying())
        {
            Entity.GetFSM().ChangeState(Role_IdelState.Instance());
        }
    }
    
    public override void Exit(RoleCtrl Entity)
    {
    }
    
    public override bool OnMessage(RoleCtrl Entity, Telegram telegram)
    {
        return false;
    }
}
