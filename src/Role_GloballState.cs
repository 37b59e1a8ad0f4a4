using UnityEngine;

/// <summary>
/// The global state of every role's machine. All its hooks are empty, and OnMessage returns false
/// for every telegram, so it adds no behaviour.
/// </summary>
public class Role_GloballState : State<RoleCtrl> 
{
    private static Role_GloballState instance;

    public static Role_GloballState Instance()
    {
        if (instance == null)
        {
            instance = new Role_GloballState();
        }
        return instance;
    }
    
    public override void Enter(RoleCtrl Entity)
    {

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
