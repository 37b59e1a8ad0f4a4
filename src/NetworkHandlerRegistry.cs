/*
 * Routes each incoming server message to the client code that wants it. Callers get the one shared
 * registry through Instance and subscribe a Handler<T> for a message type with RegistHandler.
 * UnregistHandler drops a subscription, and the network side passes each decoded message to the
 * matching Process method. Every message type has its own private event field, and the overload
 * the compiler picks from the handler's type argument decides which field a call touches. A
 * Process method calls every handler on that field in registration order and passes null as
 * peerId. It does nothing while the field has no handlers, and nothing is queued for handlers that
 * subscribe later.
 */
using UnityEngine;

public partial class NetworkHandlerRegistry
{
    /// <summary>
    /// Holds the shared registry. It stays null until Instance is first read, and nothing in this
    /// file resets it afterwards.
    /// </summary>
    private static NetworkHandlerRegistry instance = null;

    /// <summary>
    /// Registration and dispatch must both go through this property. A handler registered on one
    /// registry object is never called by Process methods on another object.
    /// </summary>
    public static NetworkHandlerRegistry Instance
    {
        get
        {
            // The first read creates the registry, and every later read returns that same object.
            // Subscriptions made early therefore stay in place until they are removed explicitly.
            if (instance == null)
            {
                instance = new NetworkHandlerRegistry();
            }
            return instance;
        }
    }

    /// <summary>
    /// Subscribers to GTC_TestMessage, raised by ProcessGTC_TestMessageMsg. Like every event field
    /// in this class, it is null while nothing is subscribed, and that is the state each Process
    /// method tests for before invoking.
    /// </summary>
    private event Handler<GTC_TestMessage> eventTestMessage_GTC;
    /// <summary>
    /// The compiler picks this overload when the handler's second parameter is GTC_TestMessage. A
    /// method group converts only to the Handler&lt;T&gt; whose T matches its parameter, so the
    /// message type alone decides which event the subscription joins.
    /// </summary>
    public void RegistHandler(Handler<GTC_TestMessage> handler)
    {
        // Removing before adding makes registration idempotent, and it moves an already present
        // handler to the end of the call order. Example: with A then B subscribed,
        // RegistHandler(A) leaves B, A rather than A, B, A. With nothing subscribed, the removal
        // is a no-op.
        eventTestMessage_GTC -= handler;
        // Delegates compare equal when they wrap the same method on the same target object.
        // Registering the same instance method twice from one object therefore still leaves a
        // single subscription. A null handler changes nothing under either operator.
        eventTestMessage_GTC += handler;
    }
    /// <summary>
    /// Removing a handler that was never added, or removing from an event that is already null,
    /// does nothing. This method can therefore be called unconditionally during teardown.
    /// </summary>
    public void UnregistHandler(Handler<GTC_TestMessage> handler)
    {
        // The match uses delegate equality, so a handler built from an anonymous function must be
        // removed with the same delegate reference that was registered. Writing the same lambda
        // again elsewhere creates a different method and matches nothing.
        eventTestMessage_GTC -= handler;
    }
    
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RecommendServerRelt, called by ProcessCMsg_GTC_RecommendServerRelt
    /// in the order they were registered.
    /// </summary>
    private event Handler<CMsg_GTC_RecommendServerRelt> eventCMsg_GTC_RecommendServerRelt;
    public void RegistHandler(Handler<CMsg_GTC_RecommendServerRelt> handler)
    {
        // Same remove-then-add step as the other overloads: a second registration of one delegate
        // never produces a second call per message.
        eventCMsg_GTC_RecommendServerRelt -= handler;
        eventCMsg_GTC_RecommendServerRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RecommendServerRelt> handler)
    {
        eventCMsg_GTC_RecommendServerRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ServerListRelt, called by ProcessCMsg_GTC_ServerListRelt. When the
    /// last handler is removed, the field returns to null and that Process method becomes a no-op.
    /// </summary>
    private event Handler<CMsg_GTC_ServerListRelt> eventCMsg_GTC_ServerListRelt;
    public void RegistHandler(Handler<CMsg_GTC_ServerListRelt> handler)
    {
        eventCMsg_GTC_ServerListRelt -= handler;
        eventCMsg_GTC_ServerListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ServerListRelt> handler)
    {
        eventCMsg_GTC_ServerListRelt -= handler;
    }
    
    /// <summary>
    /// The field name says CreatePlayer, but it carries CMsg_GTC_RoleCreateRelt messages.
    /// ProcessCMsg_GTC_CreatePlayerRelt raises it, and the RegistHandler overload taking
    /// Handler&lt;CMsg_GTC_RoleCreateRelt&gt; is the one that reaches it.
    /// </summary>
    private event Handler<CMsg_GTC_RoleCreateRelt> eventCMsg_GTC_CreatePlayerRelt;
    /// <summary>
    /// Selected for any handler whose message parameter is CMsg_GTC_RoleCreateRelt, whatever the
    /// handler's own name suggests.
    /// </summary>
    public void RegistHandler(Handler<CMsg_GTC_RoleCreateRelt> handler)
    {
        eventCMsg_GTC_CreatePlayerRelt -= handler;
        eventCMsg_GTC_CreatePlayerRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RoleCreateRelt> handler)
    {
        eventCMsg_GTC_CreatePlayerRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_LoginRelt, called by ProcessCMsg_GTC_LoginRelt. If one handler
    /// throws, the handlers after it are skipped and the exception reaches whoever called the
    /// Process method.
    /// </summary>
    private event Handler<CMsg_GTC_LoginRelt> eventCMsg_GTC_LoginRelt;
    public void RegistHandler(Handler<CMsg_GTC_LoginRelt> handler)
    {
        eventCMsg_GTC_LoginRelt -= handler;
        eventCMsg_GTC_LoginRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_LoginRelt> handler)
    {
        eventCMsg_GTC_LoginRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_FriendListRelt, called by ProcessCMsg_GTC_FriendListRelt. The field
    /// is private, so outside code reaches it only through the RegistHandler and UnregistHandler
    /// overloads below.
    /// </summary>
    private event Handler<CMsg_GTC_FriendListRelt> eventCMsg_GTC_FriendListRelt;
    public void RegistHandler(Handler<CMsg_GTC_FriendListRelt> handler)
    {
        eventCMsg_GTC_FriendListRelt -= handler;
        eventCMsg_GTC_FriendListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FriendListRelt> handler)
    {
        eventCMsg_GTC_FriendListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnemyListRelt, called by ProcessCMsg_GTC_EnemyListRelt. Every
    /// handler gets the same message argument; if the type is a reference type, changes one handler
    /// makes are visible to the handlers after it.
    /// </summary>
    private event Handler<CMsg_GTC_EnemyListRelt> eventCMsg_GTC_EnemyListRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnemyListRelt> handler)
    {
        eventCMsg_GTC_EnemyListRelt -= handler;
        eventCMsg_GTC_EnemyListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnemyListRelt> handler)
    {
        eventCMsg_GTC_EnemyListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_FindPlayerRelt, called by ProcessCMsg_GTC_FindPlayerRelt, which sits
    /// further down among the Process methods than this field's position would suggest.
    /// </summary>
    private event Handler<CMsg_GTC_FindPlayerRelt> eventCMsg_GTC_FindPlayerRelt;
    public void RegistHandler(Handler<CMsg_GTC_FindPlayerRelt> handler)
    {
        eventCMsg_GTC_FindPlayerRelt -= handler;
        eventCMsg_GTC_FindPlayerRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FindPlayerRelt> handler)
    {
        eventCMsg_GTC_FindPlayerRelt -= handler;
    }
    
    /// <summary>
    /// The field name drops the Relt suffix, but it carries CMsg_GTC_RoleBriefInfoRelt. Its raiser
    /// is ProcessCMsg_GTC_RoleBriefInfo.
    /// </summary>
    private event Handler<CMsg_GTC_RoleBriefInfoRelt> eventCMsg_GTC_RoleBriefInfo;
    public void RegistHandler(Handler<CMsg_GTC_RoleBriefInfoRelt> handler)
    {
        eventCMsg_GTC_RoleBriefInfo -= handler;
        eventCMsg_GTC_RoleBriefInfo += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RoleBriefInfoRelt> handler)
    {
        eventCMsg_GTC_RoleBriefInfo -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RefreshListRelt, called by ProcessCMsg_GTC_RefreshListRelt with
    /// peerId set to null.
    /// </summary>
    private event Handler<CMsg_GTC_RefreshListRelt> eventCMsg_GTC_RefreshListRelt;
    public void RegistHandler(Handler<CMsg_GTC_RefreshListRelt> handler)
    {
        eventCMsg_GTC_RefreshListRelt -= handler;
        eventCMsg_GTC_RefreshListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RefreshListRelt> handler)
    {
        eventCMsg_GTC_RefreshListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_AddFriendRelt, called by ProcessCMsg_GTC_AddFriendRelt. A handler
    /// that unregisters itself while running does not cut short the current dispatch, because the
    /// delegate being invoked is not changed in place.
    /// </summary>
    private event Handler<CMsg_GTC_AddFriendRelt> eventCMsg_GTC_AddFriendRelt;
    public void RegistHandler(Handler<CMsg_GTC_AddFriendRelt> handler)
    {
        eventCMsg_GTC_AddFriendRelt -= handler;
        eventCMsg_GTC_AddFriendRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_AddFriendRelt> handler)
    {
        eventCMsg_GTC_AddFriendRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_CopyInfoRelt, called by ProcessCMsg_GTC_CopyInfoRelt. A handler
    /// added during a dispatch is first called on the next message, not the current one.
    /// </summary>
    private event Handler<CMsg_GTC_CopyInfoRelt> eventCMsg_GTC_CopyInfoRelt;
    public void RegistHandler(Handler<CMsg_GTC_CopyInfoRelt> handler)
    {
        eventCMsg_GTC_CopyInfoRelt -= handler;
        eventCMsg_GTC_CopyInfoRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_CopyInfoRelt> handler)
    {
        eventCMsg_GTC_CopyInfoRelt -= handler;
    }
    
    /// <summary>
    /// Carries CMsg_GTC_RollAwardRelt even though the field name ends at RollAward. It is raised by
    /// ProcessCMsg_GTC_RollAward.
    /// </summary>
    private event Handler<CMsg_GTC_RollAwardRelt> eventCMsg_GTC_RollAward;
    public void RegistHandler(Handler<CMsg_GTC_RollAwardRelt> handler)
    {
        eventCMsg_GTC_RollAward -= handler;
        eventCMsg_GTC_RollAward += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RollAwardRelt> handler)
    {
        eventCMsg_GTC_RollAward -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_GiveGiftRelt, called by ProcessCMsg_GTC_GiveGiftRelt. A message that
    /// arrives with no subscribers is dropped, not stored.
    /// </summary>
    private event Handler<CMsg_GTC_GiveGiftRelt> eventCMsg_GTC_GiveGiftRelt;
    public void RegistHandler(Handler<CMsg_GTC_GiveGiftRelt> handler)
    {
        eventCMsg_GTC_GiveGiftRelt -= handler;
        eventCMsg_GTC_GiveGiftRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GiveGiftRelt> handler)
    {
        eventCMsg_GTC_GiveGiftRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ChangeRoleData, one of the few message types here without the Relt
    /// suffix. It is raised by ProcessCMsg_GTC_ChangeRoleData.
    /// </summary>
    private event Handler<CMsg_GTC_ChangeRoleData> eventCMsg_GTC_ChangeRoleData;
    public void RegistHandler(Handler<CMsg_GTC_ChangeRoleData> handler)
    {
        eventCMsg_GTC_ChangeRoleData -= handler;
        eventCMsg_GTC_ChangeRoleData += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ChangeRoleData> handler)
    {
        eventCMsg_GTC_ChangeRoleData -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_FindPlunderRelt, called by ProcessCMsg_GTC_FindPlunderRelt in
    /// subscription order.
    /// </summary>
    private event Handler<CMsg_GTC_FindPlunderRelt> eventCMsg_GTC_FindPlunderRelt;
    public void RegistHandler(Handler<CMsg_GTC_FindPlunderRelt> handler)
    {
        eventCMsg_GTC_FindPlunderRelt -= handler;
        eventCMsg_GTC_FindPlunderRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FindPlunderRelt> handler)
    {
        eventCMsg_GTC_FindPlunderRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_PlunderInfoRelt, called by ProcessCMsg_GTC_PlunderInfoRelt. The
    /// field is null again once every handler has been removed.
    /// </summary>
    private event Handler<CMsg_GTC_PlunderInfoRelt> eventCMsg_GTC_PlunderInfoRelt;
    public void RegistHandler(Handler<CMsg_GTC_PlunderInfoRelt> handler)
    {
        eventCMsg_GTC_PlunderInfoRelt -= handler;
        eventCMsg_GTC_PlunderInfoRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PlunderInfoRelt> handler)
    {
        eventCMsg_GTC_PlunderInfoRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_PlunderRelt, called by ProcessCMsg_GTC_PlunderRelt. A handler that
    /// throws stops the handlers queued after it.
    /// </summary>
    private event Handler<CMsg_GTC_PlunderRelt> eventCMsg_GTC_PlunderRelt;
    public void RegistHandler(Handler<CMsg_GTC_PlunderRelt> handler)
    {
        eventCMsg_GTC_PlunderRelt -= handler;
        eventCMsg_GTC_PlunderRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PlunderRelt> handler)
    {
        eventCMsg_GTC_PlunderRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_UsePlunderTokenRelt, called by ProcessCMsg_GTC_UsePlunderTokenRelt.
    /// </summary>
    private event Handler<CMsg_GTC_UsePlunderTokenRelt> eventCMsg_GTC_UsePlunderTokenRelt;
    public void RegistHandler(Handler<CMsg_GTC_UsePlunderTokenRelt> handler)
    {
        eventCMsg_GTC_UsePlunderTokenRelt -= handler;
        eventCMsg_GTC_UsePlunderTokenRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_UsePlunderTokenRelt> handler)
    {
        eventCMsg_GTC_UsePlunderTokenRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RecuriteRelt, called by ProcessCMsg_GTC_RecuriteRelt. The spelling
    /// of the type and of the method must be kept as written for the overload and call to resolve.
    /// </summary>
    private event Handler<CMsg_GTC_RecuriteRelt> eventCMsg_GTC_RecuriteRelt;
    public void RegistHandler(Handler<CMsg_GTC_RecuriteRelt> handler)
    {
        eventCMsg_GTC_RecuriteRelt -= handler;
        eventCMsg_GTC_RecuriteRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RecuriteRelt> handler)
    {
        eventCMsg_GTC_RecuriteRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnemyPlunderRelt, called by ProcessCMsg_GTC_EnemyPlunderRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnemyPlunderRelt> eventCMsg_GTC_EnemyPlunderRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnemyPlunderRelt> handler)
    {
        // Calling RegistHandler again for a handler that is already present moves it behind every
        // handler added since.
        eventCMsg_GTC_EnemyPlunderRelt -= handler;
        eventCMsg_GTC_EnemyPlunderRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnemyPlunderRelt> handler)
    {
        eventCMsg_GTC_EnemyPlunderRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ChallegenRelt, called by ProcessCMsg_GTC_ChallegenRelt, spelled
    /// exactly as the message type is.
    /// </summary>
    private event Handler<CMsg_GTC_ChallegenRelt> eventCMsg_GTC_ChallegenRelt;
    public void RegistHandler(Handler<CMsg_GTC_ChallegenRelt> handler)
    {
        eventCMsg_GTC_ChallegenRelt -= handler;
        eventCMsg_GTC_ChallegenRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ChallegenRelt> handler)
    {
        eventCMsg_GTC_ChallegenRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ConvertIntegralRelt, called by ProcessCMsg_GTC_ConvertIntegralRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ConvertIntegralRelt> eventCMsg_GTC_ConvertIntegralRelt;
    public void RegistHandler(Handler<CMsg_GTC_ConvertIntegralRelt> handler)
    {
        eventCMsg_GTC_ConvertIntegralRelt -= handler;
        eventCMsg_GTC_ConvertIntegralRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ConvertIntegralRelt> handler)
    {
        eventCMsg_GTC_ConvertIntegralRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ConvertItemListRelt, called by ProcessCMsg_GTC_ConvertItemListRelt.
    /// Each handler receives null as peerId.
    /// </summary>
    private event Handler<CMsg_GTC_ConvertItemListRelt> eventCMsg_GTC_ConvertItemListRelt;
    public void RegistHandler(Handler<CMsg_GTC_ConvertItemListRelt> handler)
    {
        eventCMsg_GTC_ConvertItemListRelt -= handler;
        eventCMsg_GTC_ConvertItemListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ConvertItemListRelt> handler)
    {
        eventCMsg_GTC_ConvertItemListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnterColiseumRelt, called by ProcessCMsg_GTC_EnterColiseumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnterColiseumRelt> eventCMsg_GTC_EnterColiseumRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterColiseumRelt> handler)
    {
        eventCMsg_GTC_EnterColiseumRelt -= handler;
        eventCMsg_GTC_EnterColiseumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterColiseumRelt> handler)
    {
        eventCMsg_GTC_EnterColiseumRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RefreshIntegralRelt, called by ProcessCMsg_GTC_RefreshIntegralRelt
    /// in the order they were registered.
    /// </summary>
    private event Handler<CMsg_GTC_RefreshIntegralRelt> eventCMsg_GTC_RefreshIntegralRelt;
    public void RegistHandler(Handler<CMsg_GTC_RefreshIntegralRelt> handler)
    {
        eventCMsg_GTC_RefreshIntegralRelt -= handler;
        eventCMsg_GTC_RefreshIntegralRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RefreshIntegralRelt> handler)
    {
        eventCMsg_GTC_RefreshIntegralRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_SendAwardToClientRelt, called by
    /// ProcessCMsg_GTC_SendAwardToClientRelt.
    /// </summary>
    private event Handler<CMsg_GTC_SendAwardToClientRelt> eventCMsg_GTC_SendAwardToClientRelt;
    public void RegistHandler(Handler<CMsg_GTC_SendAwardToClientRelt> handler)
    {
        eventCMsg_GTC_SendAwardToClientRelt -= handler;
        eventCMsg_GTC_SendAwardToClientRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_SendAwardToClientRelt> handler)
    {
        eventCMsg_GTC_SendAwardToClientRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_UseColiseumTokenRelt, called by
    /// ProcessCMsg_GTC_UseColiseumTokenRelt.
    /// </summary>
    private event Handler<CMsg_GTC_UseColiseumTokenRelt> eventCMsg_GTC_UseColiseumTokenRelt;
    public void RegistHandler(Handler<CMsg_GTC_UseColiseumTokenRelt> handler)
    {
        eventCMsg_GTC_UseColiseumTokenRelt -= handler;
        eventCMsg_GTC_UseColiseumTokenRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_UseColiseumTokenRelt> handler)
    {
        eventCMsg_GTC_UseColiseumTokenRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_BuyItemRelt, called by ProcessCMsg_GTC_BuyItemRelt. Registering
    /// before the request is sent keeps the reply from arriving with nobody listening.
    /// </summary>
    private event Handler<CMsg_GTC_BuyItemRelt> eventCMsg_GTC_BuyItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_BuyItemRelt> handler)
    {
        eventCMsg_GTC_BuyItemRelt -= handler;
        eventCMsg_GTC_BuyItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BuyItemRelt> handler)
    {
        eventCMsg_GTC_BuyItemRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_UseItemRelt, called by ProcessCMsg_GTC_UseItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_UseItemRelt> eventCMsg_GTC_UseItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_UseItemRelt> handler)
    {
        eventCMsg_GTC_UseItemRelt -= handler;
        eventCMsg_GTC_UseItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_UseItemRelt> handler)
    {
        eventCMsg_GTC_UseItemRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_SkillLevelUpRelt, called by ProcessCMsg_GTC_SkillLevelUpRelt.
    /// </summary>
    private event Handler<CMsg_GTC_SkillLevelUpRelt> eventCMsg_GTC_SkillLevelUpRelt;
    public void RegistHandler(Handler<CMsg_GTC_SkillLevelUpRelt> handler)
    {
        eventCMsg_GTC_SkillLevelUpRelt -= handler;
        eventCMsg_GTC_SkillLevelUpRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_SkillLevelUpRelt> handler)
    {
        eventCMsg_GTC_SkillLevelUpRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_QuickBuyRelt, called by ProcessCMsg_GTC_QuickBuyRelt. Only the
    /// overload typed for this message can add to it.
    /// </summary>
    private event Handler<CMsg_GTC_QuickBuyRelt> eventCMsg_GTC_QuickBuyRelt;
    public void RegistHandler(Handler<CMsg_GTC_QuickBuyRelt> handler)
    {
        eventCMsg_GTC_QuickBuyRelt -= handler;
        eventCMsg_GTC_QuickBuyRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_QuickBuyRelt> handler)
    {
        eventCMsg_GTC_QuickBuyRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ExLevelUpRelt, called by ProcessCMsg_GTC_ExLevelUpRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ExLevelUpRelt> eventCMsg_GTC_ExLevelUpRelt;
    public void RegistHandler(Handler<CMsg_GTC_ExLevelUpRelt> handler)
    {
        eventCMsg_GTC_ExLevelUpRelt -= handler;
        eventCMsg_GTC_ExLevelUpRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ExLevelUpRelt> handler)
    {
        eventCMsg_GTC_ExLevelUpRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_ChangeLiveRelt, called by ProcessCMsg_GTC_ChangeLiveRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ChangeLiveRelt> eventCMsg_GTC_ChangeLiveRelt;
    public void RegistHandler(Handler<CMsg_GTC_ChangeLiveRelt> handler)
    {
        eventCMsg_GTC_ChangeLiveRelt -= handler;
        eventCMsg_GTC_ChangeLiveRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ChangeLiveRelt> handler)
    {
        eventCMsg_GTC_ChangeLiveRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_BattleResultRelt, called by ProcessCMsg_GTC_BattleResultRelt. An
    /// exception from any of them leaves later subscribers uncalled for that message.
    /// </summary>
    private event Handler<CMsg_GTC_BattleResultRelt> eventCMsg_GTC_BattleResultRelt;
    public void RegistHandler(Handler<CMsg_GTC_BattleResultRelt> handler)
    {
        eventCMsg_GTC_BattleResultRelt -= handler;
        eventCMsg_GTC_BattleResultRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BattleResultRelt> handler)
    {
        eventCMsg_GTC_BattleResultRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_MsgEventlistRelt, called by ProcessCMsg_GTC_MsgEventlistRelt.
    /// </summary>
    private event Handler<CMsg_GTC_MsgEventlistRelt> eventCMsg_GTC_MsgEventlistRelt;
    public void RegistHandler(Handler<CMsg_GTC_MsgEventlistRelt> handler)
    {
        eventCMsg_GTC_MsgEventlistRelt -= handler;
        eventCMsg_GTC_MsgEventlistRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_MsgEventlistRelt> handler)
    {
        eventCMsg_GTC_MsgEventlistRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_AswerFriendRelt, called by ProcessCMsg_GTC_AswerFriendRelt.
    /// </summary>
    private event Handler<CMsg_GTC_AswerFriendRelt> eventCMsg_GTC_AswerFriendRelt;
    public void RegistHandler(Handler<CMsg_GTC_AswerFriendRelt> handler)
    {
        eventCMsg_GTC_AswerFriendRelt -= handler;
        eventCMsg_GTC_AswerFriendRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_AswerFriendRelt> handler)
    {
        eventCMsg_GTC_AswerFriendRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_FriendHelpRelt, called by ProcessCMsg_GTC_FriendHelpRelt.
    /// </summary>
    private event Handler<CMsg_GTC_FriendHelpRelt> eventCMsg_GTC_FriendHelpRelt;
    public void RegistHandler(Handler<CMsg_GTC_FriendHelpRelt> handler)
    {
        eventCMsg_GTC_FriendHelpRelt -= handler;
        eventCMsg_GTC_FriendHelpRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FriendHelpRelt> handler)
    {
        eventCMsg_GTC_FriendHelpRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_AgreeHelpRelt, called by ProcessCMsg_GTC_AgreeHelpRelt.
    /// </summary>
    private event Handler<CMsg_GTC_AgreeHelpRelt> eventCMsg_GTC_AgreeHelpRelt;
    public void RegistHandler(Handler<CMsg_GTC_AgreeHelpRelt> handler)
    {
        eventCMsg_GTC_AgreeHelpRelt -= handler;
        eventCMsg_GTC_AgreeHelpRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_AgreeHelpRelt> handler)
    {
        eventCMsg_GTC_AgreeHelpRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RevengeRelt, called by ProcessCMsg_GTC_RevengeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_RevengeRelt> eventCMsg_GTC_RevengeRelt;
    public void RegistHandler(Handler<CMsg_GTC_RevengeRelt> handler)
    {
        eventCMsg_GTC_RevengeRelt -= handler;
        eventCMsg_GTC_RevengeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RevengeRelt> handler)
    {
        eventCMsg_GTC_RevengeRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_LookPropertyRelt, called by ProcessCMsg_GTC_LookPropertyRelt.
    /// </summary>
    private event Handler<CMsg_GTC_LookPropertyRelt> eventCMsg_GTC_LookPropertyRelt;
    public void RegistHandler(Handler<CMsg_GTC_LookPropertyRelt> handler)
    {
        eventCMsg_GTC_LookPropertyRelt -= handler;
        eventCMsg_GTC_LookPropertyRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_LookPropertyRelt> handler)
    {
        eventCMsg_GTC_LookPropertyRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RoleAddItemRelt, called by ProcessCMsg_GTC_RoleAddItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_RoleAddItemRelt> eventCMsg_GTC_RoleAddItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_RoleAddItemRelt> handler)
    {
        eventCMsg_GTC_RoleAddItemRelt -= handler;
        eventCMsg_GTC_RoleAddItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RoleAddItemRelt> handler)
    {
        eventCMsg_GTC_RoleAddItemRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RoleDelItemRelt, called by ProcessCMsg_GTC_RoleDelItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_RoleDelItemRelt> eventCMsg_GTC_RoleDelItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_RoleDelItemRelt> handler)
    {
        eventCMsg_GTC_RoleDelItemRelt -= handler;
        eventCMsg_GTC_RoleDelItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RoleDelItemRelt> handler)
    {
        eventCMsg_GTC_RoleDelItemRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_RoleItemListRelt, called by ProcessCMsg_GTC_RoleItemListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_RoleItemListRelt> eventCMsg_GTC_RoleItemListRelt;
    public void RegistHandler(Handler<CMsg_GTC_RoleItemListRelt> handler)
    {
        eventCMsg_GTC_RoleItemListRelt -= handler;
        eventCMsg_GTC_RoleItemListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RoleItemListRelt> handler)
    {
        eventCMsg_GTC_RoleItemListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnterLevelRelt, called by ProcessCMsg_GTC_EnterLevelRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnterLevelRelt> eventCMsg_GTC_EnterLevelRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterLevelRelt> handler)
    {
        eventCMsg_GTC_EnterLevelRelt -= handler;
        eventCMsg_GTC_EnterLevelRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterLevelRelt> handler)
    {
        eventCMsg_GTC_EnterLevelRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnterLoginRelt, called by ProcessCMsg_GTC_EnterLoginRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnterLoginRelt> eventCMsg_GTC_EnterLoginRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterLoginRelt> handler)
    {
        eventCMsg_GTC_EnterLoginRelt -= handler;
        eventCMsg_GTC_EnterLoginRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterLoginRelt> handler)
    {
        eventCMsg_GTC_EnterLoginRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnterPayRelt, called by ProcessCMsg_GTC_EnterPayRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnterPayRelt> eventCMsg_GTC_EnterPayRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterPayRelt> handler)
    {
        eventCMsg_GTC_EnterPayRelt -= handler;
        eventCMsg_GTC_EnterPayRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterPayRelt> handler)
    {
        eventCMsg_GTC_EnterPayRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EnterSuccessRelt, called by ProcessCMsg_GTC_EnterSuccessRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EnterSuccessRelt> eventCMsg_GTC_EnterSuccessRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterSuccessRelt> handler)
    {
        eventCMsg_GTC_EnterSuccessRelt -= handler;
        eventCMsg_GTC_EnterSuccessRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterSuccessRelt> handler)
    {
        eventCMsg_GTC_EnterSuccessRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_GetAwardRelt, called by ProcessCMsg_GTC_GetAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetAwardRelt> eventCMsg_GTC_GetAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetAwardRelt> handler)
    {
        eventCMsg_GTC_GetAwardRelt -= handler;
        eventCMsg_GTC_GetAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetAwardRelt> handler)
    {
        eventCMsg_GTC_GetAwardRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_BossPlayerReviveRelt, which is kept apart from the
    /// CMsg_GTC_PlayerReviveRelt event below. It is raised only by
    /// ProcessCMsg_GTC_BossPlayerReviveRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BossPlayerReviveRelt> eventCMsg_GTC_BossPlayerReviveRelt;
    public void RegistHandler(Handler<CMsg_GTC_BossPlayerReviveRelt> handler)
    {
        eventCMsg_GTC_BossPlayerReviveRelt -= handler;
        eventCMsg_GTC_BossPlayerReviveRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BossPlayerReviveRelt> handler)
    {
        eventCMsg_GTC_BossPlayerReviveRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_BossRankRelt, called by ProcessCMsg_GTC_BossRankRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BossRankRelt> eventCMsg_GTC_BossRankRelt;
    public void RegistHandler(Handler<CMsg_GTC_BossRankRelt> handler)
    {
        eventCMsg_GTC_BossRankRelt -= handler;
        eventCMsg_GTC_BossRankRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BossRankRelt> handler)
    {
        eventCMsg_GTC_BossRankRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_BossEnternRelt, called by ProcessCMsg_GTC_BossEnternRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BossEnternRelt> eventCMsg_GTC_BossEnternRelt;
    public void RegistHandler(Handler<CMsg_GTC_BossEnternRelt> handler)
    {
        eventCMsg_GTC_BossEnternRelt -= handler;
        eventCMsg_GTC_BossEnternRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BossEnternRelt> handler)
    {
        eventCMsg_GTC_BossEnternRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_TryRankRelt, called by ProcessCMsg_GTC_TryRankRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryRankRelt> eventCMsg_GTC_TryRankRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryRankRelt> handler)
    {
        eventCMsg_GTC_TryRankRelt -= handler;
        eventCMsg_GTC_TryRankRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryRankRelt> handler)
    {
        eventCMsg_GTC_TryRankRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_TryPlayerRelt, called by ProcessCMsg_GTC_TryPlayerRelt. This is a
    /// separate event from CMsg_GTC_TryPlayerAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryPlayerRelt> eventCMsg_GTC_TryPlayerRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryPlayerRelt> handler)
    {
        eventCMsg_GTC_TryPlayerRelt -= handler;
        eventCMsg_GTC_TryPlayerRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryPlayerRelt> handler)
    {
        eventCMsg_GTC_TryPlayerRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_NoticeLeaderRelt, called by ProcessCMsg_GTC_NoticeLeaderRelt.
    /// </summary>
    private event Handler<CMsg_GTC_NoticeLeaderRelt> eventCMsg_GTC_NoticeLeaderRelt;
    public void RegistHandler(Handler<CMsg_GTC_NoticeLeaderRelt> handler)
    {
        eventCMsg_GTC_NoticeLeaderRelt -= handler;
        eventCMsg_GTC_NoticeLeaderRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_NoticeLeaderRelt> handler)
    {
        eventCMsg_GTC_NoticeLeaderRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_DeleteFriendRelt, called by ProcessCMsg_GTC_DeleteFriendRelt.
    /// </summary>
    private event Handler<CMsg_GTC_DeleteFriendRelt> eventCMsg_GTC_DeleteFriendRelt;
    public void RegistHandler(Handler<CMsg_GTC_DeleteFriendRelt> handler)
    {
        eventCMsg_GTC_DeleteFriendRelt -= handler;
        eventCMsg_GTC_DeleteFriendRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_DeleteFriendRelt> handler)
    {
        eventCMsg_GTC_DeleteFriendRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_DeleteEnemyRelt, called by ProcessCMsg_GTC_DeleteEnemyRelt.
    /// </summary>
    private event Handler<CMsg_GTC_DeleteEnemyRelt> eventCMsg_GTC_DeleteEnemyRelt;
    public void RegistHandler(Handler<CMsg_GTC_DeleteEnemyRelt> handler)
    {
        eventCMsg_GTC_DeleteEnemyRelt -= handler;
        eventCMsg_GTC_DeleteEnemyRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_DeleteEnemyRelt> handler)
    {
        eventCMsg_GTC_DeleteEnemyRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_GetChatMsgRelt, called by ProcessCMsg_GTC_GetChatMsgRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetChatMsgRelt> eventCMsg_GTC_GetChatMsgRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetChatMsgRelt> handler)
    {
        eventCMsg_GTC_GetChatMsgRelt -= handler;
        eventCMsg_GTC_GetChatMsgRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetChatMsgRelt> handler)
    {
        eventCMsg_GTC_GetChatMsgRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_SendChatMsgRelt, called by ProcessCMsg_GTC_SendChatMsgRelt.
    /// </summary>
    private event Handler<CMsg_GTC_SendChatMsgRelt> eventCMsg_GTC_SendChatMsgRelt;
    public void RegistHandler(Handler<CMsg_GTC_SendChatMsgRelt> handler)
    {
        eventCMsg_GTC_SendChatMsgRelt -= handler;
        eventCMsg_GTC_SendChatMsgRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_SendChatMsgRelt> handler)
    {
        eventCMsg_GTC_SendChatMsgRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EquipBagListRelt, called by ProcessCMsg_GTC_EquipBagListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipBagListRelt> eventCMsg_GTC_EquipBagListRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipBagListRelt> handler)
    {
        eventCMsg_GTC_EquipBagListRelt -= handler;
        eventCMsg_GTC_EquipBagListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipBagListRelt> handler)
    {
        eventCMsg_GTC_EquipBagListRelt -= handler;
    }
    
    /// <summary>
    /// Subscribers to CMsg_GTC_EquiplistRelt, called by ProcessCMsg_GTC_EquiplistRelt. The
    /// lowercase l is part of the type name, so the overload must be used with that exact type.
    /// </summary>
    private event Handler<CMsg_GTC_EquiplistRelt> eventCMsg_GTC_EquiplistRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquiplistRelt> handler)
    {
        eventCMsg_GTC_EquiplistRelt -= handler;
        eventCMsg_GTC_EquiplistRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquiplistRelt> handler)
    {
        eventCMsg_GTC_EquiplistRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TryPlayerAwardRelt, called by ProcessCMsg_GTC_TryPlayerAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryPlayerAwardRelt> eventCMsg_GTC_TryPlayerAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryPlayerAwardRelt> handler)
    {
        eventCMsg_GTC_TryPlayerAwardRelt -= handler;
        eventCMsg_GTC_TryPlayerAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryPlayerAwardRelt> handler)
    {
        eventCMsg_GTC_TryPlayerAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TryBattleResultRelt, called by ProcessCMsg_GTC_TryBattleResultRelt.
    /// This is distinct from the CMsg_GTC_BattleResultRelt event.
    /// </summary>
    private event Handler<CMsg_GTC_TryBattleResultRelt> eventCMsg_GTC_TryBattleResultRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryBattleResultRelt> handler)
    {
        eventCMsg_GTC_TryBattleResultRelt -= handler;
        eventCMsg_GTC_TryBattleResultRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryBattleResultRelt> handler)
    {
        eventCMsg_GTC_TryBattleResultRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TryAwardDataRelt, called by ProcessCMsg_GTC_TryAwardDataRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryAwardDataRelt> eventCMsg_GTC_TryAwardDataRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryAwardDataRelt> handler)
    {
        eventCMsg_GTC_TryAwardDataRelt -= handler;
        eventCMsg_GTC_TryAwardDataRelt += handler;
    }

    public void UnregistHandler(Handler<CMsg_GTC_TryAwardDataRelt> handler)
    {
        eventCMsg_GTC_TryAwardDataRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PlayerReviveRelt, called by ProcessCMsg_GTC_PlayerReviveRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PlayerReviveRelt> eventCMsg_GTC_PlayerReviveRelt;
    public void RegistHandler(Handler<CMsg_GTC_PlayerReviveRelt> handler)
    {
        eventCMsg_GTC_PlayerReviveRelt -= handler;
        eventCMsg_GTC_PlayerReviveRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PlayerReviveRelt> handler)
    {
        eventCMsg_GTC_PlayerReviveRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ServersTimeRelt, called by ProcessCMsg_GTC_ServersTimeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ServersTimeRelt> eventCMsg_GTC_ServersTimeRelt;
    public void RegistHandler(Handler<CMsg_GTC_ServersTimeRelt> handler)
    {
        eventCMsg_GTC_ServersTimeRelt -= handler;
        eventCMsg_GTC_ServersTimeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ServersTimeRelt> handler)
    {
        eventCMsg_GTC_ServersTimeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ReBeginBattleRelt, called by ProcessCMsg_GTC_ReBeginBattleRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ReBeginBattleRelt> eventCMsg_GTC_ReBeginBattleRelt;
    public void RegistHandler(Handler<CMsg_GTC_ReBeginBattleRelt> handler)
    {
        eventCMsg_GTC_ReBeginBattleRelt -= handler;
        eventCMsg_GTC_ReBeginBattleRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ReBeginBattleRelt> handler)
    {
        eventCMsg_GTC_ReBeginBattleRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BossBloodRelt, called by ProcessCMsg_GTC_BossBloodRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BossBloodRelt> eventCMsg_GTC_BossBloodRelt;
    public void RegistHandler(Handler<CMsg_GTC_BossBloodRelt> handler)
    {
        eventCMsg_GTC_BossBloodRelt -= handler;
        eventCMsg_GTC_BossBloodRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BossBloodRelt> handler)
    {
        eventCMsg_GTC_BossBloodRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TryReBginRelt, called by ProcessCMsg_GTC_TryReBginRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryReBginRelt> eventCMsg_GTC_TryReBginRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryReBginRelt> handler)
    {
        eventCMsg_GTC_TryReBginRelt -= handler;
        eventCMsg_GTC_TryReBginRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryReBginRelt> handler)
    {
        eventCMsg_GTC_TryReBginRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BringGoldRelt, called by ProcessCMsg_GTC_BringGoldRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BringGoldRelt> eventCMsg_GTC_BringGoldRelt;
    public void RegistHandler(Handler<CMsg_GTC_BringGoldRelt> handler)
    {
        eventCMsg_GTC_BringGoldRelt -= handler;
        eventCMsg_GTC_BringGoldRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BringGoldRelt> handler)
    {
        eventCMsg_GTC_BringGoldRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PlayerGoldRelt, called by ProcessCMsg_GTC_PlayerGoldRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PlayerGoldRelt> eventCMsg_GTC_PlayerGoldRelt;
    public void RegistHandler(Handler<CMsg_GTC_PlayerGoldRelt> handler)
    {
        eventCMsg_GTC_PlayerGoldRelt -= handler;
        eventCMsg_GTC_PlayerGoldRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PlayerGoldRelt> handler)
    {
        eventCMsg_GTC_PlayerGoldRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_MsgDisposeRelt. Its Process method is listed near the top of the
    /// Process group, right after the recommend-server one, and not in field order.
    /// </summary>
    private event Handler<CMsg_GTC_MsgDisposeRelt> eventCMsg_GTC_MsgDisposeRelt;
    public void RegistHandler(Handler<CMsg_GTC_MsgDisposeRelt> handler)
    {
        eventCMsg_GTC_MsgDisposeRelt -= handler;
        eventCMsg_GTC_MsgDisposeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_MsgDisposeRelt> handler)
    {
        eventCMsg_GTC_MsgDisposeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_CopyVesselRelt, called by ProcessCMsg_GTC_CopyVesselRelt.
    /// </summary>
    private event Handler<CMsg_GTC_CopyVesselRelt> eventCMsg_GTC_CopyVesselRelt;
    public void RegistHandler(Handler<CMsg_GTC_CopyVesselRelt> handler)
    {
        eventCMsg_GTC_CopyVesselRelt -= handler;
        eventCMsg_GTC_CopyVesselRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_CopyVesselRelt> handler)
    {
        eventCMsg_GTC_CopyVesselRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetBoxAwardRelt, called by ProcessCMsg_GTC_GetBoxAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetBoxAwardRelt> eventCMsg_GTC_GetBoxAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetBoxAwardRelt> handler)
    {
        eventCMsg_GTC_GetBoxAwardRelt -= handler;
        eventCMsg_GTC_GetBoxAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetBoxAwardRelt> handler)
    {
        eventCMsg_GTC_GetBoxAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipWearRelt, called by ProcessCMsg_GTC_EquipWearRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipWearRelt> eventCMsg_GTC_EquipWearRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipWearRelt> handler)
    {
        eventCMsg_GTC_EquipWearRelt -= handler;
        eventCMsg_GTC_EquipWearRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipWearRelt> handler)
    {
        eventCMsg_GTC_EquipWearRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PayItemRelt, called by ProcessCMsg_GTC_PayItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PayItemRelt> eventCMsg_GTC_PayItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_PayItemRelt> handler)
    {
        eventCMsg_GTC_PayItemRelt -= handler;
        eventCMsg_GTC_PayItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PayItemRelt> handler)
    {
        eventCMsg_GTC_PayItemRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipAddRelt, called by ProcessCMsg_GTC_EquipAddRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipAddRelt> eventCMsg_GTC_EquipAddRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipAddRelt> handler)
    {
        eventCMsg_GTC_EquipAddRelt -= handler;
        eventCMsg_GTC_EquipAddRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipAddRelt> handler)
    {
        eventCMsg_GTC_EquipAddRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipDelRelt, called by ProcessCMsg_GTC_EquipDelRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipDelRelt> eventCMsg_GTC_EquipDelRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipDelRelt> handler)
    {
        eventCMsg_GTC_EquipDelRelt -= handler;
        eventCMsg_GTC_EquipDelRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipDelRelt> handler)
    {
        eventCMsg_GTC_EquipDelRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EqiupEnhanceRelt, called by ProcessCMsg_GTC_EqiupEnhanceRelt, with
    /// the letters in Eqiup kept as the type spells them.
    /// </summary>
    private event Handler<CMsg_GTC_EqiupEnhanceRelt> eventCMsg_GTC_EqiupEnhanceRelt;
    public void RegistHandler(Handler<CMsg_GTC_EqiupEnhanceRelt> handler)
    {
        eventCMsg_GTC_EqiupEnhanceRelt -= handler;
        eventCMsg_GTC_EqiupEnhanceRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EqiupEnhanceRelt> handler)
    {
        eventCMsg_GTC_EqiupEnhanceRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipComposeRelt, called by ProcessCMsg_GTC_EquipComposeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipComposeRelt> eventCMsg_GTC_EquipComposeRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipComposeRelt> handler)
    {
        eventCMsg_GTC_EquipComposeRelt -= handler;
        eventCMsg_GTC_EquipComposeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipComposeRelt> handler)
    {
        eventCMsg_GTC_EquipComposeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EqiupWishNumRelt, called by ProcessCMsg_GTC_EqiupWishNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EqiupWishNumRelt> eventCMsg_GTC_EqiupWishNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_EqiupWishNumRelt> handler)
    {
        eventCMsg_GTC_EqiupWishNumRelt -= handler;
        eventCMsg_GTC_EqiupWishNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EqiupWishNumRelt> handler)
    {
        eventCMsg_GTC_EqiupWishNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipResoleRelt, called by ProcessCMsg_GTC_EquipResoleRelt. This is
    /// separate from the fast variant handled by CMsg_GTC_EquipFastResoleRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipResoleRelt> eventCMsg_GTC_EquipResoleRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipResoleRelt> handler)
    {
        eventCMsg_GTC_EquipResoleRelt -= handler;
        eventCMsg_GTC_EquipResoleRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipResoleRelt> handler)
    {
        eventCMsg_GTC_EquipResoleRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipDropListRelt, called by ProcessCMsg_GTC_EquipDropListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipDropListRelt> eventCMsg_GTC_EquipDropListRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipDropListRelt> handler)
    {
        eventCMsg_GTC_EquipDropListRelt -= handler;
        eventCMsg_GTC_EquipDropListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipDropListRelt> handler)
    {
        eventCMsg_GTC_EquipDropListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_SystemMsg, called by ProcessCMsg_GTC_SystemMsg. The type carries no
    /// Relt suffix.
    /// </summary>
    private event Handler<CMsg_GTC_SystemMsg> eventCMsg_GTC_SystemMsg;
    public void RegistHandler(Handler<CMsg_GTC_SystemMsg> handler)
    {
        eventCMsg_GTC_SystemMsg -= handler;
        eventCMsg_GTC_SystemMsg += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_SystemMsg> handler)
    {
        eventCMsg_GTC_SystemMsg -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TryDropItemRelt, called by ProcessCMsg_GTC_TryDropItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TryDropItemRelt> eventCMsg_GTC_TryDropItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_TryDropItemRelt> handler)
    {
        eventCMsg_GTC_TryDropItemRelt -= handler;
        eventCMsg_GTC_TryDropItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TryDropItemRelt> handler)
    {
        eventCMsg_GTC_TryDropItemRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_CopyGradeRelt, called by ProcessCMsg_GTC_CopyGradeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_CopyGradeRelt> eventCMsg_GTC_CopyGradeRelt;
    public void RegistHandler(Handler<CMsg_GTC_CopyGradeRelt> handler)
    {
        eventCMsg_GTC_CopyGradeRelt -= handler;
        eventCMsg_GTC_CopyGradeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_CopyGradeRelt> handler)
    {
        eventCMsg_GTC_CopyGradeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetGradeAwardRelt, called by ProcessCMsg_GTC_GetGradeAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetGradeAwardRelt> eventCMsg_GTC_GetGradeAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetGradeAwardRelt> handler)
    {
        eventCMsg_GTC_GetGradeAwardRelt -= handler;
        eventCMsg_GTC_GetGradeAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetGradeAwardRelt> handler)
    {
        eventCMsg_GTC_GetGradeAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ConvertGiftRelt, called by ProcessCMsg_GTC_ConvertGiftRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ConvertGiftRelt> eventCMsg_GTC_ConvertGiftRelt;
    public void RegistHandler(Handler<CMsg_GTC_ConvertGiftRelt> handler)
    {
        eventCMsg_GTC_ConvertGiftRelt -= handler;
        eventCMsg_GTC_ConvertGiftRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ConvertGiftRelt> handler)
    {
        eventCMsg_GTC_ConvertGiftRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_DailyInfoRelt, called by ProcessCMsg_GTC_DailyInfoRelt.
    /// </summary>
    private event Handler<CMsg_GTC_DailyInfoRelt> eventCMsg_GTC_DailyInfoRelt;
    public void RegistHandler(Handler<CMsg_GTC_DailyInfoRelt> handler)
    {
        eventCMsg_GTC_DailyInfoRelt -= handler;
        eventCMsg_GTC_DailyInfoRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_DailyInfoRelt> handler)
    {
        eventCMsg_GTC_DailyInfoRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetOpenAwardRelt, called by ProcessCMsg_GTC_GetOpenAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetOpenAwardRelt> eventCMsg_GTC_GetOpenAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetOpenAwardRelt> handler)
    {
        eventCMsg_GTC_GetOpenAwardRelt -= handler;
        eventCMsg_GTC_GetOpenAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetOpenAwardRelt> handler)
    {
        eventCMsg_GTC_GetOpenAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetTaskAwardRelt, called by ProcessCMsg_GTC_GetTaskAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetTaskAwardRelt> eventCMsg_GTC_GetTaskAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetTaskAwardRelt> handler)
    {
        eventCMsg_GTC_GetTaskAwardRelt -= handler;
        eventCMsg_GTC_GetTaskAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetTaskAwardRelt> handler)
    {
        eventCMsg_GTC_GetTaskAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_OpenTaskListRelt, called by ProcessCMsg_GTC_OpenTaskListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_OpenTaskListRelt> eventCMsg_GTC_OpenTaskListRelt;
    public void RegistHandler(Handler<CMsg_GTC_OpenTaskListRelt> handler)
    {
        eventCMsg_GTC_OpenTaskListRelt -= handler;
        eventCMsg_GTC_OpenTaskListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_OpenTaskListRelt> handler)
    {
        eventCMsg_GTC_OpenTaskListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BeginBossBattleRelt, called by ProcessCMsg_GTC_BeginBossBattleRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BeginBossBattleRelt> eventCMsg_GTC_BeginBossBattleRelt;
    public void RegistHandler(Handler<CMsg_GTC_BeginBossBattleRelt> handler)
    {
        eventCMsg_GTC_BeginBossBattleRelt -= handler;
        eventCMsg_GTC_BeginBossBattleRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BeginBossBattleRelt> handler)
    {
        eventCMsg_GTC_BeginBossBattleRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_RestarSeverRelt, called by ProcessCMsg_GTC_RestarSeverRelt.
    /// </summary>
    private event Handler<CMsg_GTC_RestarSeverRelt> eventCMsg_GTC_RestarSeverRelt;
    public void RegistHandler(Handler<CMsg_GTC_RestarSeverRelt> handler)
    {
        eventCMsg_GTC_RestarSeverRelt -= handler;
        eventCMsg_GTC_RestarSeverRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_RestarSeverRelt> handler)
    {
        eventCMsg_GTC_RestarSeverRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetAddRelt, the first of the pet events, called by
    /// ProcessCMsg_GTC_PetAddRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetAddRelt> eventCMsg_GTC_PetAddRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetAddRelt> handler)
    {
        eventCMsg_GTC_PetAddRelt -= handler;
        eventCMsg_GTC_PetAddRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetAddRelt> handler)
    {
        eventCMsg_GTC_PetAddRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetAdvanceRelt, called by ProcessCMsg_GTC_PetAdvanceRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetAdvanceRelt> eventCMsg_GTC_PetAdvanceRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetAdvanceRelt> handler)
    {
        eventCMsg_GTC_PetAdvanceRelt -= handler;
        eventCMsg_GTC_PetAdvanceRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetAdvanceRelt> handler)
    {
        eventCMsg_GTC_PetAdvanceRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetComposeRelt, called by ProcessCMsg_GTC_PetComposeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetComposeRelt> eventCMsg_GTC_PetComposeRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetComposeRelt> handler)
    {
        eventCMsg_GTC_PetComposeRelt -= handler;
        eventCMsg_GTC_PetComposeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetComposeRelt> handler)
    {
        eventCMsg_GTC_PetComposeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetDelRelt, called by ProcessCMsg_GTC_PetDelRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetDelRelt> eventCMsg_GTC_PetDelRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetDelRelt> handler)
    {
        eventCMsg_GTC_PetDelRelt -= handler;
        eventCMsg_GTC_PetDelRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetDelRelt> handler)
    {
        eventCMsg_GTC_PetDelRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetEquipRelt, called by ProcessCMsg_GTC_PetEquipRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetEquipRelt> eventCMsg_GTC_PetEquipRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetEquipRelt> handler)
    {
        eventCMsg_GTC_PetEquipRelt -= handler;
        eventCMsg_GTC_PetEquipRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetEquipRelt> handler)
    {
        eventCMsg_GTC_PetEquipRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetGetGiftListRelt, called by ProcessCMsg_GTC_PetGetGiftListRelt.
    /// This is separate from the single-gift event that follows.
    /// </summary>
    private event Handler<CMsg_GTC_PetGetGiftListRelt> eventCMsg_GTC_PetGetGiftListRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetGetGiftListRelt> handler)
    {
        eventCMsg_GTC_PetGetGiftListRelt -= handler;
        eventCMsg_GTC_PetGetGiftListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetGetGiftListRelt> handler)
    {
        eventCMsg_GTC_PetGetGiftListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetGetGiftRelt, called by ProcessCMsg_GTC_PetGetGiftRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetGetGiftRelt> eventCMsg_GTC_PetGetGiftRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetGetGiftRelt> handler)
    {
        eventCMsg_GTC_PetGetGiftRelt -= handler;
        eventCMsg_GTC_PetGetGiftRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetGetGiftRelt> handler)
    {
        eventCMsg_GTC_PetGetGiftRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetListRelt, called by ProcessCMsg_GTC_PetListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetListRelt> eventCMsg_GTC_PetListRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetListRelt> handler)
    {
        eventCMsg_GTC_PetListRelt -= handler;
        eventCMsg_GTC_PetListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetListRelt> handler)
    {
        eventCMsg_GTC_PetListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetOpenGrilRelt, called by ProcessCMsg_GTC_PetOpenGrilRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetOpenGrilRelt> eventCMsg_GTC_PetOpenGrilRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetOpenGrilRelt> handler)
    {
        eventCMsg_GTC_PetOpenGrilRelt -= handler;
        eventCMsg_GTC_PetOpenGrilRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetOpenGrilRelt> handler)
    {
        eventCMsg_GTC_PetOpenGrilRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetPosRelt, called by ProcessCMsg_GTC_PetPosRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetPosRelt> eventCMsg_GTC_PetPosRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetPosRelt> handler)
    {
        eventCMsg_GTC_PetPosRelt -= handler;
        eventCMsg_GTC_PetPosRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetPosRelt> handler)
    {
        eventCMsg_GTC_PetPosRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetTrainningRelt, called by ProcessCMsg_GTC_PetTrainningRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetTrainningRelt> eventCMsg_GTC_PetTrainningRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetTrainningRelt> handler)
    {
        eventCMsg_GTC_PetTrainningRelt -= handler;
        eventCMsg_GTC_PetTrainningRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetTrainningRelt> handler)
    {
        eventCMsg_GTC_PetTrainningRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BuyFashionRelt, called by ProcessCMsg_GTC_BuyFashionRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BuyFashionRelt> eventCMsg_GTC_BuyFashionRelt;
    public void RegistHandler(Handler<CMsg_GTC_BuyFashionRelt> handler)
    {
        eventCMsg_GTC_BuyFashionRelt -= handler;
        eventCMsg_GTC_BuyFashionRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BuyFashionRelt> handler)
    {
        eventCMsg_GTC_BuyFashionRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_FashionFailureRelt, called by ProcessCMsg_GTC_FashionFailureRelt.
    /// </summary>
    private event Handler<CMsg_GTC_FashionFailureRelt> eventCMsg_GTC_FashionFailureRelt;
    public void RegistHandler(Handler<CMsg_GTC_FashionFailureRelt> handler)
    {
        eventCMsg_GTC_FashionFailureRelt -= handler;
        eventCMsg_GTC_FashionFailureRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FashionFailureRelt> handler)
    {
        eventCMsg_GTC_FashionFailureRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_FashionListRelt, called by ProcessCMsg_GTC_FashionListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_FashionListRelt> eventCMsg_GTC_FashionListRelt;
    public void RegistHandler(Handler<CMsg_GTC_FashionListRelt> handler)
    {
        eventCMsg_GTC_FashionListRelt -= handler;
        eventCMsg_GTC_FashionListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FashionListRelt> handler)
    {
        eventCMsg_GTC_FashionListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_FashionUpRelt, called by ProcessCMsg_GTC_FashionUpRelt.
    /// </summary>
    private event Handler<CMsg_GTC_FashionUpRelt> eventCMsg_GTC_FashionUpRelt;
    public void RegistHandler(Handler<CMsg_GTC_FashionUpRelt> handler)
    {
        eventCMsg_GTC_FashionUpRelt -= handler;
        eventCMsg_GTC_FashionUpRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_FashionUpRelt> handler)
    {
        eventCMsg_GTC_FashionUpRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetFindItemRelt, called by ProcessCMsg_GTC_PetFindItemRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetFindItemRelt> eventCMsg_GTC_PetFindItemRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetFindItemRelt> handler)
    {
        eventCMsg_GTC_PetFindItemRelt -= handler;
        eventCMsg_GTC_PetFindItemRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetFindItemRelt> handler)
    {
        eventCMsg_GTC_PetFindItemRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ActivityNumRelt, called by ProcessCMsg_GTC_ActivityNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ActivityNumRelt> eventCMsg_GTC_ActivityNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_ActivityNumRelt> handler)
    {
        eventCMsg_GTC_ActivityNumRelt -= handler;
        eventCMsg_GTC_ActivityNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ActivityNumRelt> handler)
    {
        eventCMsg_GTC_ActivityNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetCopyTaskRelt, called by ProcessCMsg_GTC_GetCopyTaskRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetCopyTaskRelt> eventCMsg_GTC_GetCopyTaskRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetCopyTaskRelt> handler)
    {
        eventCMsg_GTC_GetCopyTaskRelt -= handler;
        eventCMsg_GTC_GetCopyTaskRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetCopyTaskRelt> handler)
    {
        eventCMsg_GTC_GetCopyTaskRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BuyWalkNumRelt, called by ProcessCMsg_GTC_BuyWalkNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BuyWalkNumRelt> eventCMsg_GTC_BuyWalkNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_BuyWalkNumRelt> handler)
    {
        eventCMsg_GTC_BuyWalkNumRelt -= handler;
        eventCMsg_GTC_BuyWalkNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BuyWalkNumRelt> handler)
    {
        eventCMsg_GTC_BuyWalkNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetWalkNumRelt, called by ProcessCMsg_GTC_GetWalkNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetWalkNumRelt> eventCMsg_GTC_GetWalkNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetWalkNumRelt> handler)
    {
        eventCMsg_GTC_GetWalkNumRelt -= handler;
        eventCMsg_GTC_GetWalkNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetWalkNumRelt> handler)
    {
        eventCMsg_GTC_GetWalkNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_XunBaoMapRelt, called by ProcessCMsg_GTC_XunBaoMapRelt.
    /// </summary>
    private event Handler<CMsg_GTC_XunBaoMapRelt> eventCMsg_GTC_XunBaoMapRelt;
    public void RegistHandler(Handler<CMsg_GTC_XunBaoMapRelt> handler)
    {
        eventCMsg_GTC_XunBaoMapRelt -= handler;
        eventCMsg_GTC_XunBaoMapRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_XunBaoMapRelt> handler)
    {
        eventCMsg_GTC_XunBaoMapRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_XunBaoChuanSongRelt, called by ProcessCMsg_GTC_XunBaoChuanSongRelt.
    /// </summary>
    private event Handler<CMsg_GTC_XunBaoChuanSongRelt> eventCMsg_GTC_XunBaoChuanSongRelt;
    public void RegistHandler(Handler<CMsg_GTC_XunBaoChuanSongRelt> handler)
    {
        eventCMsg_GTC_XunBaoChuanSongRelt -= handler;
        eventCMsg_GTC_XunBaoChuanSongRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_XunBaoChuanSongRelt> handler)
    {
        eventCMsg_GTC_XunBaoChuanSongRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_XunBaoAwardRelt, called by ProcessCMsg_GTC_XunBaoAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_XunBaoAwardRelt> eventCMsg_GTC_XunBaoAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_XunBaoAwardRelt> handler)
    {
        eventCMsg_GTC_XunBaoAwardRelt -= handler;
        eventCMsg_GTC_XunBaoAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_XunBaoAwardRelt> handler)
    {
        eventCMsg_GTC_XunBaoAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ChangeCopyStateRelt, called by ProcessCMsg_GTC_ChangeCopyStateRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ChangeCopyStateRelt> eventCMsg_GTC_ChangeCopyStateRelt;
    public void RegistHandler(Handler<CMsg_GTC_ChangeCopyStateRelt> handler)
    {
        eventCMsg_GTC_ChangeCopyStateRelt -= handler;
        eventCMsg_GTC_ChangeCopyStateRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ChangeCopyStateRelt> handler)
    {
        eventCMsg_GTC_ChangeCopyStateRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BuyLairTimesRelt, called by ProcessCMsg_GTC_BuyLairTimesRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BuyLairTimesRelt> eventCMsg_GTC_BuyLairTimesRelt;
    public void RegistHandler(Handler<CMsg_GTC_BuyLairTimesRelt> handler)
    {
        eventCMsg_GTC_BuyLairTimesRelt -= handler;
        eventCMsg_GTC_BuyLairTimesRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BuyLairTimesRelt> handler)
    {
        eventCMsg_GTC_BuyLairTimesRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_DragonAwardListRelt, called by ProcessCMsg_GTC_DragonAwardListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_DragonAwardListRelt> eventCMsg_GTC_DragonAwardListRelt;
    public void RegistHandler(Handler<CMsg_GTC_DragonAwardListRelt> handler)
    {
        eventCMsg_GTC_DragonAwardListRelt -= handler;
        eventCMsg_GTC_DragonAwardListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_DragonAwardListRelt> handler)
    {
        eventCMsg_GTC_DragonAwardListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_DragonLairListRelt, called by ProcessCMsg_GTC_DragonLairListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_DragonLairListRelt> eventCMsg_GTC_DragonLairListRelt;
    public void RegistHandler(Handler<CMsg_GTC_DragonLairListRelt> handler)
    {
        eventCMsg_GTC_DragonLairListRelt -= handler;
        eventCMsg_GTC_DragonLairListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_DragonLairListRelt> handler)
    {
        eventCMsg_GTC_DragonLairListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EnterDrangonLairRelt, called by
    /// ProcessCMsg_GTC_EnterDrangonLairRelt, with Drangon spelled as the type has it.
    /// </summary>
    private event Handler<CMsg_GTC_EnterDrangonLairRelt> eventCMsg_GTC_EnterDrangonLairRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterDrangonLairRelt> handler)
    {
        eventCMsg_GTC_EnterDrangonLairRelt -= handler;
        eventCMsg_GTC_EnterDrangonLairRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterDrangonLairRelt> handler)
    {
        eventCMsg_GTC_EnterDrangonLairRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetDragonAwardRelt, called by ProcessCMsg_GTC_GetDragonAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetDragonAwardRelt> eventCMsg_GTC_GetDragonAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetDragonAwardRelt> handler)
    {
        eventCMsg_GTC_GetDragonAwardRelt -= handler;
        eventCMsg_GTC_GetDragonAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetDragonAwardRelt> handler)
    {
        eventCMsg_GTC_GetDragonAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_NoticeLairRelt, called by ProcessCMsg_GTC_NoticeLairRelt.
    /// </summary>
    private event Handler<CMsg_GTC_NoticeLairRelt> eventCMsg_GTC_NoticeLairRelt;
    public void RegistHandler(Handler<CMsg_GTC_NoticeLairRelt> handler)
    {
        eventCMsg_GTC_NoticeLairRelt -= handler;
        eventCMsg_GTC_NoticeLairRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_NoticeLairRelt> handler)
    {
        eventCMsg_GTC_NoticeLairRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EnterRelt, called by ProcessCMsg_GTC_EnterRelt. This is distinct
    /// from the many Enter...Relt events with longer names.
    /// </summary>
    private event Handler<CMsg_GTC_EnterRelt> eventCMsg_GTC_EnterRelt;
    public void RegistHandler(Handler<CMsg_GTC_EnterRelt> handler)
    {
        eventCMsg_GTC_EnterRelt -= handler;
        eventCMsg_GTC_EnterRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EnterRelt> handler)
    {
        eventCMsg_GTC_EnterRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BuyDragonNumRelt, called by ProcessCMsg_GTC_BuyDragonNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_BuyDragonNumRelt> eventCMsg_GTC_BuyDragonNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_BuyDragonNumRelt> handler)
    {
        eventCMsg_GTC_BuyDragonNumRelt -= handler;
        eventCMsg_GTC_BuyDragonNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BuyDragonNumRelt> handler)
    {
        eventCMsg_GTC_BuyDragonNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TalentListRelt, called by ProcessCMsg_GTC_TalentListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TalentListRelt> eventCMsg_GTC_TalentListRelt;
    public void RegistHandler(Handler<CMsg_GTC_TalentListRelt> handler)
    {
        eventCMsg_GTC_TalentListRelt -= handler;
        eventCMsg_GTC_TalentListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TalentListRelt> handler)
    {
        eventCMsg_GTC_TalentListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_TrainTalentRelt, called by ProcessCMsg_GTC_TrainTalentRelt.
    /// </summary>
    private event Handler<CMsg_GTC_TrainTalentRelt> eventCMsg_GTC_TrainTalentRelt;
    public void RegistHandler(Handler<CMsg_GTC_TrainTalentRelt> handler)
    {
        eventCMsg_GTC_TrainTalentRelt -= handler;
        eventCMsg_GTC_TrainTalentRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_TrainTalentRelt> handler)
    {
        eventCMsg_GTC_TrainTalentRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetInfomationRelt, called by ProcessCMsg_GTC_PetInfomationRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetInfomationRelt> eventCMsg_GTC_PetInfomationRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetInfomationRelt> handler)
    {
        eventCMsg_GTC_PetInfomationRelt -= handler;
        eventCMsg_GTC_PetInfomationRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetInfomationRelt> handler)
    {
        eventCMsg_GTC_PetInfomationRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PetForgotSkillRelt, called by ProcessCMsg_GTC_PetForgotSkillRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PetForgotSkillRelt> eventCMsg_GTC_PetForgotSkillRelt;
    public void RegistHandler(Handler<CMsg_GTC_PetForgotSkillRelt> handler)
    {
        eventCMsg_GTC_PetForgotSkillRelt -= handler;
        eventCMsg_GTC_PetForgotSkillRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PetForgotSkillRelt> handler)
    {
        eventCMsg_GTC_PetForgotSkillRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_EquipFastResoleRelt, called by ProcessCMsg_GTC_EquipFastResoleRelt.
    /// </summary>
    private event Handler<CMsg_GTC_EquipFastResoleRelt> eventCMsg_GTC_EquipFastResoleRelt;
    public void RegistHandler(Handler<CMsg_GTC_EquipFastResoleRelt> handler)
    {
        eventCMsg_GTC_EquipFastResoleRelt -= handler;
        eventCMsg_GTC_EquipFastResoleRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_EquipFastResoleRelt> handler)
    {
        eventCMsg_GTC_EquipFastResoleRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetRankNumRelt, called by ProcessCMsg_GTC_GetRankNumRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetRankNumRelt> eventCMsg_GTC_GetRankNumRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetRankNumRelt> handler)
    {
        eventCMsg_GTC_GetRankNumRelt -= handler;
        eventCMsg_GTC_GetRankNumRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetRankNumRelt> handler)
    {
        eventCMsg_GTC_GetRankNumRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ChatServerAddressRelt, called by
    /// ProcessCMsg_GTC_ChatServerAddressRelt. It is the last GTC event before the CHTC group.
    /// </summary>
    private event Handler<CMsg_GTC_ChatServerAddressRelt> eventCMsg_GTC_ChatServerAddressRelt;
    public void RegistHandler(Handler<CMsg_GTC_ChatServerAddressRelt> handler)
    {
        eventCMsg_GTC_ChatServerAddressRelt -= handler;
        eventCMsg_GTC_ChatServerAddressRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ChatServerAddressRelt> handler)
    {
        eventCMsg_GTC_ChatServerAddressRelt -= handler;
    }

    /// <summary>
    /// The first of the CHTC message events, CMsg_CHTC_GetChatTextRelt, raised by
    /// ProcessCMsg_CHTC_GetChatTextRelt. CHTC events are registered and dispatched exactly like the
    /// GTC ones, through the same singleton.
    /// </summary>
    private event Handler<CMsg_CHTC_GetChatTextRelt> eventCMsg_CHTC_GetChatTextRelt;
    public void RegistHandler(Handler<CMsg_CHTC_GetChatTextRelt> handler)
    {
        eventCMsg_CHTC_GetChatTextRelt -= handler;
        eventCMsg_CHTC_GetChatTextRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_GetChatTextRelt> handler)
    {
        eventCMsg_CHTC_GetChatTextRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_CHTC_EnterChatSvrRelt, called by ProcessCMsg_CHTC_EnterChatSvrRelt.
    /// </summary>
    private event Handler<CMsg_CHTC_EnterChatSvrRelt> eventCMsg_CHTC_EnterChatSvrRelt;
    public void RegistHandler(Handler<CMsg_CHTC_EnterChatSvrRelt> handler)
    {
        eventCMsg_CHTC_EnterChatSvrRelt -= handler;
        eventCMsg_CHTC_EnterChatSvrRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_EnterChatSvrRelt> handler)
    {
        eventCMsg_CHTC_EnterChatSvrRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_CHTC_GetPlayerTextRelt, called by ProcessCMsg_CHTC_GetPlayerTextRelt.
    /// </summary>
    private event Handler<CMsg_CHTC_GetPlayerTextRelt> eventCMsg_CHTC_GetPlayerTextRelt;
    public void RegistHandler(Handler<CMsg_CHTC_GetPlayerTextRelt> handler)
    {
        eventCMsg_CHTC_GetPlayerTextRelt -= handler;
        eventCMsg_CHTC_GetPlayerTextRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_GetPlayerTextRelt> handler)
    {
        eventCMsg_CHTC_GetPlayerTextRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_CHTC_PrivateChat, called by ProcessCMsg_CHTC_PrivateChat. It is kept
    /// apart from the CMsg_CHTC_PrivateChatRelt event further down, so a handler for one type never
    /// sees the other.
    /// </summary>
    private event Handler<CMsg_CHTC_PrivateChat> eventCMsg_CHTC_PrivateChat;
    public void RegistHandler(Handler<CMsg_CHTC_PrivateChat> handler)
    {
        eventCMsg_CHTC_PrivateChat -= handler;
        eventCMsg_CHTC_PrivateChat += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_PrivateChat> handler)
    {
        eventCMsg_CHTC_PrivateChat -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_CHTC_TransChat, called by ProcessCMsg_CHTC_TransChat.
    /// </summary>
    private event Handler<CMsg_CHTC_TransChat> eventCMsg_CHTC_TransChat;
    public void RegistHandler(Handler<CMsg_CHTC_TransChat> handler)
    {
        eventCMsg_CHTC_TransChat -= handler;
        eventCMsg_CHTC_TransChat += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_TransChat> handler)
    {
        eventCMsg_CHTC_TransChat -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_CHTC_PrivateChatRelt, called by ProcessCMsg_CHTC_PrivateChatRelt.
    /// </summary>
    private event Handler<CMsg_CHTC_PrivateChatRelt> eventCMsg_CHTC_PrivateChatRelt;
    public void RegistHandler(Handler<CMsg_CHTC_PrivateChatRelt> handler)
    {
        eventCMsg_CHTC_PrivateChatRelt -= handler;
        eventCMsg_CHTC_PrivateChatRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_CHTC_PrivateChatRelt> handler)
    {
        eventCMsg_CHTC_PrivateChatRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PingZanAwardRelt, called by ProcessCMsg_GTC_PingZanAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PingZanAwardRelt> eventCMsg_GTC_PingZanAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_PingZanAwardRelt> handler)
    {
        eventCMsg_GTC_PingZanAwardRelt -= handler;
        eventCMsg_GTC_PingZanAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PingZanAwardRelt> handler)
    {
        eventCMsg_GTC_PingZanAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_PingZanRelt, called by ProcessCMsg_GTC_PingZanRelt.
    /// </summary>
    private event Handler<CMsg_GTC_PingZanRelt> eventCMsg_GTC_PingZanRelt;
    public void RegistHandler(Handler<CMsg_GTC_PingZanRelt> handler)
    {
        eventCMsg_GTC_PingZanRelt -= handler;
        eventCMsg_GTC_PingZanRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_PingZanRelt> handler)
    {
        eventCMsg_GTC_PingZanRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_NoticePingZanAwardRelt, called by
    /// ProcessCMsg_GTC_NoticePingZanAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_NoticePingZanAwardRelt> eventCMsg_GTC_NoticePingZanAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_NoticePingZanAwardRelt> handler)
    {
        eventCMsg_GTC_NoticePingZanAwardRelt -= handler;
        eventCMsg_GTC_NoticePingZanAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_NoticePingZanAwardRelt> handler)
    {
        eventCMsg_GTC_NoticePingZanAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_NoticePingZanRelt, called by ProcessCMsg_GTC_NoticePingZanRelt.
    /// </summary>
    private event Handler<CMsg_GTC_NoticePingZanRelt> eventCMsg_GTC_NoticePingZanRelt;
    public void RegistHandler(Handler<CMsg_GTC_NoticePingZanRelt> handler)
    {
        eventCMsg_GTC_NoticePingZanRelt -= handler;
        eventCMsg_GTC_NoticePingZanRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_NoticePingZanRelt> handler)
    {
        eventCMsg_GTC_NoticePingZanRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_InviteListRelt, called by ProcessCMsg_GTC_InviteListRelt.
    /// </summary>
    private event Handler<CMsg_GTC_InviteListRelt> eventCMsg_GTC_InviteListRelt;
    public void RegistHandler(Handler<CMsg_GTC_InviteListRelt> handler)
    {
        eventCMsg_GTC_InviteListRelt -= handler;
        eventCMsg_GTC_InviteListRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_InviteListRelt> handler)
    {
        eventCMsg_GTC_InviteListRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_ActivateInviteCodeRelt, called by
    /// ProcessCMsg_GTC_ActivateInviteCodeRelt.
    /// </summary>
    private event Handler<CMsg_GTC_ActivateInviteCodeRelt> eventCMsg_GTC_ActivateInviteCodeRelt;
    public void RegistHandler(Handler<CMsg_GTC_ActivateInviteCodeRelt> handler)
    {
        eventCMsg_GTC_ActivateInviteCodeRelt -= handler;
        eventCMsg_GTC_ActivateInviteCodeRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_ActivateInviteCodeRelt> handler)
    {
        eventCMsg_GTC_ActivateInviteCodeRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_GetInviteAwardRelt, called by ProcessCMsg_GTC_GetInviteAwardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_GetInviteAwardRelt> eventCMsg_GTC_GetInviteAwardRelt;
    public void RegistHandler(Handler<CMsg_GTC_GetInviteAwardRelt> handler)
    {
        eventCMsg_GTC_GetInviteAwardRelt -= handler;
        eventCMsg_GTC_GetInviteAwardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_GetInviteAwardRelt> handler)
    {
        eventCMsg_GTC_GetInviteAwardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_MonthCardRelt, called by ProcessCMsg_GTC_MonthCardRelt.
    /// </summary>
    private event Handler<CMsg_GTC_MonthCardRelt> eventCMsg_GTC_MonthCardRelt;
    public void RegistHandler(Handler<CMsg_GTC_MonthCardRelt> handler)
    {
        eventCMsg_GTC_MonthCardRelt -= handler;
        eventCMsg_GTC_MonthCardRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_MonthCardRelt> handler)
    {
        eventCMsg_GTC_MonthCardRelt -= handler;
    }

    /// <summary>
    /// Subscribers to CMsg_GTC_BringCrystalRelt, the last event field, called by
    /// ProcessCMsg_GTC_BringCrystalRelt. A new message type needs a field, a RegistHandler and
    /// UnregistHandler pair, and a Process method in this same shape.
    /// </summary>
    private event Handler<CMsg_GTC_BringCrystalRelt> eventCMsg_GTC_BringCrystalRelt;
    public void RegistHandler(Handler<CMsg_GTC_BringCrystalRelt> handler)
    {
        // Same remove-then-add step as the other overloads. Without the removal, each extra
        // RegistHandler call would make the handler run once more per message.
        eventCMsg_GTC_BringCrystalRelt -= handler;
        eventCMsg_GTC_BringCrystalRelt += handler;
    }
    public void UnregistHandler(Handler<CMsg_GTC_BringCrystalRelt> handler)
    {
        eventCMsg_GTC_BringCrystalRelt -= handler;
    }


    /// <summary>
    /// Entry point for a decoded GTC_TestMessage. It raises eventTestMessage_GTC and returns
    /// without effect when no handler is subscribed.
    /// </summary>
    public void ProcessGTC_TestMessageMsg(GTC_TestMessage message)
    {
        // Invoking a null delegate throws NullReferenceException, so the check lets messages with
        // no listener pass silently.
        if (eventTestMessage_GTC != null)
        {
            // Calls every subscribed handler in registration order, passing null as peerId because
            // no peer is known at this point.
            eventTestMessage_GTC(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RecommendServerRelt; hands the message to each subscriber in turn.
    /// </summary>
    public void ProcessCMsg_GTC_RecommendServerRelt(CMsg_GTC_RecommendServerRelt message)
    {
        if (eventCMsg_GTC_RecommendServerRelt != null)
        {
            eventCMsg_GTC_RecommendServerRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_MsgDisposeRelt; dropped when nothing has registered for it.
    /// </summary>
    public void ProcessCMsg_GTC_MsgDisposeRelt(CMsg_GTC_MsgDisposeRelt message)
    {
        if (eventCMsg_GTC_MsgDisposeRelt != null)
        {
            eventCMsg_GTC_MsgDisposeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ServerListRelt; subscribers run synchronously on the caller's
    /// thread before this returns.
    /// </summary>
    public void ProcessCMsg_GTC_ServerListRelt(CMsg_GTC_ServerListRelt message)
    {
        if (eventCMsg_GTC_ServerListRelt != null)
        {
            eventCMsg_GTC_ServerListRelt(null, message);
        }
    }

    /// <summary>
    /// Takes CMsg_GTC_RoleCreateRelt despite the CreatePlayer name, and raises
    /// eventCMsg_GTC_CreatePlayerRelt.
    /// </summary>
    public void ProcessCMsg_GTC_CreatePlayerRelt(CMsg_GTC_RoleCreateRelt message)
    {
        if (eventCMsg_GTC_CreatePlayerRelt != null)
        {
            eventCMsg_GTC_CreatePlayerRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_LoginRelt; an exception thrown by a handler passes out of this
    /// method to the caller.
    /// </summary>
    public void ProcessCMsg_GTC_LoginRelt(CMsg_GTC_LoginRelt message)
    {
        if (eventCMsg_GTC_LoginRelt != null)
        {
            eventCMsg_GTC_LoginRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FriendListRelt; each registered handler receives the message once.
    /// </summary>
    public void ProcessCMsg_GTC_FriendListRelt(CMsg_GTC_FriendListRelt message)
    {
        if (eventCMsg_GTC_FriendListRelt != null)
        {
            eventCMsg_GTC_FriendListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnemyListRelt, fanned out to its subscribers.
    /// </summary>
    public void ProcessCMsg_GTC_EnemyListRelt(CMsg_GTC_EnemyListRelt message)
    {
        if (eventCMsg_GTC_EnemyListRelt != null)
        {
            eventCMsg_GTC_EnemyListRelt(null, message);
        }
    }

    /// <summary>
    /// Takes CMsg_GTC_RoleBriefInfoRelt and raises eventCMsg_GTC_RoleBriefInfo.
    /// </summary>
    public void ProcessCMsg_GTC_RoleBriefInfo(CMsg_GTC_RoleBriefInfoRelt message)
    {
        if (eventCMsg_GTC_RoleBriefInfo != null)
        {
            eventCMsg_GTC_RoleBriefInfo(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RefreshListRelt; a no-op with no subscribers.
    /// </summary>
    public void ProcessCMsg_GTC_RefreshListRelt(CMsg_GTC_RefreshListRelt message)
    {
        if (eventCMsg_GTC_RefreshListRelt != null)
        {
            eventCMsg_GTC_RefreshListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_AddFriendRelt, dispatched to handlers in subscription order.
    /// </summary>
    public void ProcessCMsg_GTC_AddFriendRelt(CMsg_GTC_AddFriendRelt message)
    {
        if (eventCMsg_GTC_AddFriendRelt != null)
        {
            eventCMsg_GTC_AddFriendRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_CopyInfoRelt.
    /// </summary>
    public void ProcessCMsg_GTC_CopyInfoRelt(CMsg_GTC_CopyInfoRelt message)
    {
        if (eventCMsg_GTC_CopyInfoRelt != null)
        {
            eventCMsg_GTC_CopyInfoRelt(null, message);
        }
    }

    /// <summary>
    /// Takes CMsg_GTC_RollAwardRelt and raises eventCMsg_GTC_RollAward.
    /// </summary>
    public void ProcessCMsg_GTC_RollAward(CMsg_GTC_RollAwardRelt message)
    {
        if (eventCMsg_GTC_RollAward != null)
        {
            eventCMsg_GTC_RollAward(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GiveGiftRelt; subscribers get null as peerId.
    /// </summary>
    public void ProcessCMsg_GTC_GiveGiftRelt(CMsg_GTC_GiveGiftRelt message)
    {
        if (eventCMsg_GTC_GiveGiftRelt != null)
        {
            eventCMsg_GTC_GiveGiftRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ChangeRoleData.
    /// </summary>
    public void ProcessCMsg_GTC_ChangeRoleData(CMsg_GTC_ChangeRoleData message)
    {
        if (eventCMsg_GTC_ChangeRoleData != null)
        {
            eventCMsg_GTC_ChangeRoleData(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FindPlunderRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FindPlunderRelt(CMsg_GTC_FindPlunderRelt message)
    {
        if (eventCMsg_GTC_FindPlunderRelt != null)
        {
            eventCMsg_GTC_FindPlunderRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PlunderInfoRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PlunderInfoRelt(CMsg_GTC_PlunderInfoRelt message)
    {
        if (eventCMsg_GTC_PlunderInfoRelt != null)
        {
            eventCMsg_GTC_PlunderInfoRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PlunderRelt; nothing is returned to the caller, since all results
    /// go through the handlers.
    /// </summary>
    public void ProcessCMsg_GTC_PlunderRelt(CMsg_GTC_PlunderRelt message)
    {
        if (eventCMsg_GTC_PlunderRelt != null)
        {
            eventCMsg_GTC_PlunderRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_UsePlunderTokenRelt.
    /// </summary>
    public void ProcessCMsg_GTC_UsePlunderTokenRelt(CMsg_GTC_UsePlunderTokenRelt message)
    {
        if (eventCMsg_GTC_UsePlunderTokenRelt != null)
        {
            eventCMsg_GTC_UsePlunderTokenRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RecuriteRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RecuriteRelt(CMsg_GTC_RecuriteRelt message)
    {
        if (eventCMsg_GTC_RecuriteRelt != null)
        {
            eventCMsg_GTC_RecuriteRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnemyPlunderRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnemyPlunderRelt(CMsg_GTC_EnemyPlunderRelt message)
    {
        if (eventCMsg_GTC_EnemyPlunderRelt != null)
        {
            eventCMsg_GTC_EnemyPlunderRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ChallegenRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ChallegenRelt(CMsg_GTC_ChallegenRelt message)
    {
        if (eventCMsg_GTC_ChallegenRelt != null)
        {
            eventCMsg_GTC_ChallegenRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ConvertIntegralRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ConvertIntegralRelt(CMsg_GTC_ConvertIntegralRelt message)
    {
        if (eventCMsg_GTC_ConvertIntegralRelt != null)
        {
            eventCMsg_GTC_ConvertIntegralRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ConvertItemListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ConvertItemListRelt(CMsg_GTC_ConvertItemListRelt message)
    {
        if (eventCMsg_GTC_ConvertItemListRelt != null)
        {
            eventCMsg_GTC_ConvertItemListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterColiseumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterColiseumRelt(CMsg_GTC_EnterColiseumRelt message)
    {
        if (eventCMsg_GTC_EnterColiseumRelt != null)
        {
            eventCMsg_GTC_EnterColiseumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RefreshIntegralRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RefreshIntegralRelt(CMsg_GTC_RefreshIntegralRelt message)
    {
        if (eventCMsg_GTC_RefreshIntegralRelt != null)
        {
            eventCMsg_GTC_RefreshIntegralRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_SendAwardToClientRelt.
    /// </summary>
    public void ProcessCMsg_GTC_SendAwardToClientRelt(CMsg_GTC_SendAwardToClientRelt message)
    {
        if (eventCMsg_GTC_SendAwardToClientRelt != null)
        {
            eventCMsg_GTC_SendAwardToClientRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_UseColiseumTokenRelt.
    /// </summary>
    public void ProcessCMsg_GTC_UseColiseumTokenRelt(CMsg_GTC_UseColiseumTokenRelt message)
    {
        if (eventCMsg_GTC_UseColiseumTokenRelt != null)
        {
            eventCMsg_GTC_UseColiseumTokenRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BuyItemRelt; if two handlers are registered, both see the same
    /// reply.
    /// </summary>
    public void ProcessCMsg_GTC_BuyItemRelt(CMsg_GTC_BuyItemRelt message)
    {
        if (eventCMsg_GTC_BuyItemRelt != null)
        {
            eventCMsg_GTC_BuyItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_UseItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_UseItemRelt(CMsg_GTC_UseItemRelt message)
    {
        if (eventCMsg_GTC_UseItemRelt != null)
        {
            eventCMsg_GTC_UseItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_SkillLevelUpRelt.
    /// </summary>
    public void ProcessCMsg_GTC_SkillLevelUpRelt(CMsg_GTC_SkillLevelUpRelt message)
    {
        if (eventCMsg_GTC_SkillLevelUpRelt != null)
        {
            eventCMsg_GTC_SkillLevelUpRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_QuickBuyRelt.
    /// </summary>
    public void ProcessCMsg_GTC_QuickBuyRelt(CMsg_GTC_QuickBuyRelt message)
    {
        if (eventCMsg_GTC_QuickBuyRelt != null)
        {
            eventCMsg_GTC_QuickBuyRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ExLevelUpRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ExLevelUpRelt(CMsg_GTC_ExLevelUpRelt message)
    {
        if (eventCMsg_GTC_ExLevelUpRelt != null)
        {
            eventCMsg_GTC_ExLevelUpRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ChangeLiveRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ChangeLiveRelt(CMsg_GTC_ChangeLiveRelt message)
    {
        if (eventCMsg_GTC_ChangeLiveRelt != null)
        {
            eventCMsg_GTC_ChangeLiveRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BattleResultRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BattleResultRelt(CMsg_GTC_BattleResultRelt message)
    {
        if (eventCMsg_GTC_BattleResultRelt != null)
        {
            eventCMsg_GTC_BattleResultRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_MsgEventlistRelt.
    /// </summary>
    public void ProcessCMsg_GTC_MsgEventlistRelt(CMsg_GTC_MsgEventlistRelt message)
    {
        if (eventCMsg_GTC_MsgEventlistRelt != null)
        {
            eventCMsg_GTC_MsgEventlistRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_AswerFriendRelt.
    /// </summary>
    public void ProcessCMsg_GTC_AswerFriendRelt(CMsg_GTC_AswerFriendRelt message)
    {
        if (eventCMsg_GTC_AswerFriendRelt != null)
        {
            eventCMsg_GTC_AswerFriendRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FriendHelpRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FriendHelpRelt(CMsg_GTC_FriendHelpRelt message)
    {
        if (eventCMsg_GTC_FriendHelpRelt != null)
        {
            eventCMsg_GTC_FriendHelpRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_AgreeHelpRelt.
    /// </summary>
    public void ProcessCMsg_GTC_AgreeHelpRelt(CMsg_GTC_AgreeHelpRelt message)
    {
        if (eventCMsg_GTC_AgreeHelpRelt != null)
        {
            eventCMsg_GTC_AgreeHelpRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RevengeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RevengeRelt(CMsg_GTC_RevengeRelt message)
    {
        if (eventCMsg_GTC_RevengeRelt != null)
        {
            eventCMsg_GTC_RevengeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_LookPropertyRelt.
    /// </summary>
    public void ProcessCMsg_GTC_LookPropertyRelt(CMsg_GTC_LookPropertyRelt message)
    {
        if (eventCMsg_GTC_LookPropertyRelt != null)
        {
            eventCMsg_GTC_LookPropertyRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FindPlayerRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FindPlayerRelt(CMsg_GTC_FindPlayerRelt message)
    {
        if (eventCMsg_GTC_FindPlayerRelt != null)
        {
            eventCMsg_GTC_FindPlayerRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RoleAddItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RoleAddItemRelt(CMsg_GTC_RoleAddItemRelt message)
    {
        if (eventCMsg_GTC_RoleAddItemRelt != null)
        {
            eventCMsg_GTC_RoleAddItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RoleDelItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RoleDelItemRelt(CMsg_GTC_RoleDelItemRelt message)
    {
        if (eventCMsg_GTC_RoleDelItemRelt != null)
        {
            eventCMsg_GTC_RoleDelItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RoleItemListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RoleItemListRelt(CMsg_GTC_RoleItemListRelt message)
    {
        if (eventCMsg_GTC_RoleItemListRelt != null)
        {
            eventCMsg_GTC_RoleItemListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterLevelRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterLevelRelt(CMsg_GTC_EnterLevelRelt message)
    {
        if (eventCMsg_GTC_EnterLevelRelt != null)
        {
            eventCMsg_GTC_EnterLevelRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterLoginRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterLoginRelt(CMsg_GTC_EnterLoginRelt message)
    {
        if (eventCMsg_GTC_EnterLoginRelt != null)
        {
            eventCMsg_GTC_EnterLoginRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterPayRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterPayRelt(CMsg_GTC_EnterPayRelt message)
    {
        if (eventCMsg_GTC_EnterPayRelt != null)
        {
            eventCMsg_GTC_EnterPayRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterSuccessRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterSuccessRelt(CMsg_GTC_EnterSuccessRelt message)
    {
        if (eventCMsg_GTC_EnterSuccessRelt != null)
        {
            eventCMsg_GTC_EnterSuccessRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetAwardRelt(CMsg_GTC_GetAwardRelt message)
    {
        if (eventCMsg_GTC_GetAwardRelt != null)
        {
            eventCMsg_GTC_GetAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PlayerReviveRelt; boss revive replies go through
    /// ProcessCMsg_GTC_BossPlayerReviveRelt instead.
    /// </summary>
    public void ProcessCMsg_GTC_PlayerReviveRelt(CMsg_GTC_PlayerReviveRelt message)
    {
        if (eventCMsg_GTC_PlayerReviveRelt != null)
        {
            eventCMsg_GTC_PlayerReviveRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BossPlayerReviveRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BossPlayerReviveRelt(CMsg_GTC_BossPlayerReviveRelt message)
    {
        if (eventCMsg_GTC_BossPlayerReviveRelt != null)
        {
            eventCMsg_GTC_BossPlayerReviveRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BossRankRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BossRankRelt(CMsg_GTC_BossRankRelt message)
    {
        if (eventCMsg_GTC_BossRankRelt != null)
        {
            eventCMsg_GTC_BossRankRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BossEnternRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BossEnternRelt(CMsg_GTC_BossEnternRelt message)
    {
        if (eventCMsg_GTC_BossEnternRelt != null)
        {
            eventCMsg_GTC_BossEnternRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryRankRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryRankRelt(CMsg_GTC_TryRankRelt message)
    {
        if (eventCMsg_GTC_TryRankRelt != null)
        {
            eventCMsg_GTC_TryRankRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryPlayerRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryPlayerRelt(CMsg_GTC_TryPlayerRelt message)
    {
        if (eventCMsg_GTC_TryPlayerRelt != null)
        {
            eventCMsg_GTC_TryPlayerRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_NoticeLeaderRelt.
    /// </summary>
    public void ProcessCMsg_GTC_NoticeLeaderRelt(CMsg_GTC_NoticeLeaderRelt message)
    {
        if (eventCMsg_GTC_NoticeLeaderRelt != null)
        {
            eventCMsg_GTC_NoticeLeaderRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_DeleteFriendRelt.
    /// </summary>
    public void ProcessCMsg_GTC_DeleteFriendRelt(CMsg_GTC_DeleteFriendRelt message)
    {
        if (eventCMsg_GTC_DeleteFriendRelt != null)
        {
            eventCMsg_GTC_DeleteFriendRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_DeleteEnemyRelt.
    /// </summary>
    public void ProcessCMsg_GTC_DeleteEnemyRelt(CMsg_GTC_DeleteEnemyRelt message)
    {
        if (eventCMsg_GTC_DeleteEnemyRelt != null)
        {
            eventCMsg_GTC_DeleteEnemyRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetChatMsgRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetChatMsgRelt(CMsg_GTC_GetChatMsgRelt message)
    {
        if (eventCMsg_GTC_GetChatMsgRelt != null)
        {
            eventCMsg_GTC_GetChatMsgRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_SendChatMsgRelt.
    /// </summary>
    public void ProcessCMsg_GTC_SendChatMsgRelt(CMsg_GTC_SendChatMsgRelt message)
    {
        if (eventCMsg_GTC_SendChatMsgRelt != null)
        {
            eventCMsg_GTC_SendChatMsgRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipBagListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipBagListRelt(CMsg_GTC_EquipBagListRelt message)
    {
        if (eventCMsg_GTC_EquipBagListRelt != null)
        {
            eventCMsg_GTC_EquipBagListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquiplistRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquiplistRelt(CMsg_GTC_EquiplistRelt message)
    {
        if (eventCMsg_GTC_EquiplistRelt != null)
        {
            eventCMsg_GTC_EquiplistRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryPlayerAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryPlayerAwardRelt(CMsg_GTC_TryPlayerAwardRelt message)
    {
        if (eventCMsg_GTC_TryPlayerAwardRelt != null)
        {
            eventCMsg_GTC_TryPlayerAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryBattleResultRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryBattleResultRelt(CMsg_GTC_TryBattleResultRelt message)
    {
        if (eventCMsg_GTC_TryBattleResultRelt != null)
        {
            eventCMsg_GTC_TryBattleResultRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryAwardDataRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryAwardDataRelt(CMsg_GTC_TryAwardDataRelt message)
    {
        if (eventCMsg_GTC_TryAwardDataRelt != null)
        {
            eventCMsg_GTC_TryAwardDataRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ServersTimeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ServersTimeRelt(CMsg_GTC_ServersTimeRelt message)
    {
        if (eventCMsg_GTC_ServersTimeRelt != null)
        {
            eventCMsg_GTC_ServersTimeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ReBeginBattleRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ReBeginBattleRelt(CMsg_GTC_ReBeginBattleRelt message)
    {
        if (eventCMsg_GTC_ReBeginBattleRelt != null)
        {
            eventCMsg_GTC_ReBeginBattleRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BossBloodRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BossBloodRelt(CMsg_GTC_BossBloodRelt message)
    {
        if (eventCMsg_GTC_BossBloodRelt != null)
        {
            eventCMsg_GTC_BossBloodRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryReBginRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryReBginRelt(CMsg_GTC_TryReBginRelt message)
    {
        if (eventCMsg_GTC_TryReBginRelt != null)
        {
            eventCMsg_GTC_TryReBginRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BringGoldRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BringGoldRelt(CMsg_GTC_BringGoldRelt message)
    {
        if (eventCMsg_GTC_BringGoldRelt != null)
        {
            eventCMsg_GTC_BringGoldRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PlayerGoldRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PlayerGoldRelt(CMsg_GTC_PlayerGoldRelt message)
    {
        if (eventCMsg_GTC_PlayerGoldRelt != null)
        {
            eventCMsg_GTC_PlayerGoldRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_CopyVesselRelt.
    /// </summary>
    public void ProcessCMsg_GTC_CopyVesselRelt(CMsg_GTC_CopyVesselRelt message)
    {
        if (eventCMsg_GTC_CopyVesselRelt != null)
        {
            eventCMsg_GTC_CopyVesselRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetBoxAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetBoxAwardRelt(CMsg_GTC_GetBoxAwardRelt message)
    {
        if (eventCMsg_GTC_GetBoxAwardRelt != null)
        {
            eventCMsg_GTC_GetBoxAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipWearRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipWearRelt(CMsg_GTC_EquipWearRelt message)
    {
        if (eventCMsg_GTC_EquipWearRelt != null)
        {
            eventCMsg_GTC_EquipWearRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PayItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PayItemRelt(CMsg_GTC_PayItemRelt message)
    {
        if (eventCMsg_GTC_PayItemRelt != null)
        {
            eventCMsg_GTC_PayItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipAddRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipAddRelt(CMsg_GTC_EquipAddRelt message)
    {
        if (eventCMsg_GTC_EquipAddRelt != null)
        {
            eventCMsg_GTC_EquipAddRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipDelRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipDelRelt(CMsg_GTC_EquipDelRelt message)
    {
        if (eventCMsg_GTC_EquipDelRelt != null)
        {
            eventCMsg_GTC_EquipDelRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EqiupEnhanceRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EqiupEnhanceRelt(CMsg_GTC_EqiupEnhanceRelt message)
    {
        if (eventCMsg_GTC_EqiupEnhanceRelt != null)
        {
            eventCMsg_GTC_EqiupEnhanceRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipComposeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipComposeRelt(CMsg_GTC_EquipComposeRelt message)
    {
        if (eventCMsg_GTC_EquipComposeRelt != null)
        {
            eventCMsg_GTC_EquipComposeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EqiupWishNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EqiupWishNumRelt(CMsg_GTC_EqiupWishNumRelt message)
    {
        if (eventCMsg_GTC_EqiupWishNumRelt != null)
        {
            eventCMsg_GTC_EqiupWishNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipResoleRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipResoleRelt(CMsg_GTC_EquipResoleRelt message)
    {
        if (eventCMsg_GTC_EquipResoleRelt != null)
        {
            eventCMsg_GTC_EquipResoleRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipDropListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipDropListRelt(CMsg_GTC_EquipDropListRelt message)
    {
        if (eventCMsg_GTC_EquipDropListRelt != null)
        {
            eventCMsg_GTC_EquipDropListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_SystemMsg; without a subscriber the message is discarded.
    /// </summary>
    public void ProcessCMsg_GTC_SystemMsg(CMsg_GTC_SystemMsg message)
    {
        if (eventCMsg_GTC_SystemMsg != null)
        {
            eventCMsg_GTC_SystemMsg(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TryDropItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TryDropItemRelt(CMsg_GTC_TryDropItemRelt message)
    {
        if (eventCMsg_GTC_TryDropItemRelt != null)
        {
            eventCMsg_GTC_TryDropItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_CopyGradeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_CopyGradeRelt(CMsg_GTC_CopyGradeRelt message)
    {
        if (eventCMsg_GTC_CopyGradeRelt != null)
        {
            eventCMsg_GTC_CopyGradeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetGradeAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetGradeAwardRelt(CMsg_GTC_GetGradeAwardRelt message)
    {
        if (eventCMsg_GTC_GetGradeAwardRelt != null)
        {
            eventCMsg_GTC_GetGradeAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ConvertGiftRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ConvertGiftRelt(CMsg_GTC_ConvertGiftRelt message)
    {
        if (eventCMsg_GTC_ConvertGiftRelt != null)
        {
            eventCMsg_GTC_ConvertGiftRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_DailyInfoRelt.
    /// </summary>
    public void ProcessCMsg_GTC_DailyInfoRelt(CMsg_GTC_DailyInfoRelt message)
    {
        if (eventCMsg_GTC_DailyInfoRelt != null)
        {
            eventCMsg_GTC_DailyInfoRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetOpenAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetOpenAwardRelt(CMsg_GTC_GetOpenAwardRelt message)
    {
        if (eventCMsg_GTC_GetOpenAwardRelt != null)
        {
            eventCMsg_GTC_GetOpenAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetTaskAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetTaskAwardRelt(CMsg_GTC_GetTaskAwardRelt message)
    {
        if (eventCMsg_GTC_GetTaskAwardRelt != null)
        {
            eventCMsg_GTC_GetTaskAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_OpenTaskListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_OpenTaskListRelt(CMsg_GTC_OpenTaskListRelt message)
    {
        if (eventCMsg_GTC_OpenTaskListRelt != null)
        {
            eventCMsg_GTC_OpenTaskListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BeginBossBattleRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BeginBossBattleRelt(CMsg_GTC_BeginBossBattleRelt message)
    {
        if (eventCMsg_GTC_BeginBossBattleRelt != null)
        {
            eventCMsg_GTC_BeginBossBattleRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ActivityNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ActivityNumRelt(CMsg_GTC_ActivityNumRelt message)
    {
        if (eventCMsg_GTC_ActivityNumRelt != null)
        {
            eventCMsg_GTC_ActivityNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetCopyTaskRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetCopyTaskRelt(CMsg_GTC_GetCopyTaskRelt message)
    {
        if (eventCMsg_GTC_GetCopyTaskRelt != null)
        {
            eventCMsg_GTC_GetCopyTaskRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BuyWalkNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BuyWalkNumRelt(CMsg_GTC_BuyWalkNumRelt message)
    {
        if (eventCMsg_GTC_BuyWalkNumRelt != null)
        {
            eventCMsg_GTC_BuyWalkNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetWalkNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetWalkNumRelt(CMsg_GTC_GetWalkNumRelt message)
    {
        if (eventCMsg_GTC_GetWalkNumRelt != null)
        {
            eventCMsg_GTC_GetWalkNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_XunBaoMapRelt.
    /// </summary>
    public void ProcessCMsg_GTC_XunBaoMapRelt(CMsg_GTC_XunBaoMapRelt message)
    {
        if (eventCMsg_GTC_XunBaoMapRelt != null)
        {
            eventCMsg_GTC_XunBaoMapRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_XunBaoChuanSongRelt.
    /// </summary>
    public void ProcessCMsg_GTC_XunBaoChuanSongRelt(CMsg_GTC_XunBaoChuanSongRelt message)
    {
        if (eventCMsg_GTC_XunBaoChuanSongRelt != null)
        {
            eventCMsg_GTC_XunBaoChuanSongRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_XunBaoAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_XunBaoAwardRelt(CMsg_GTC_XunBaoAwardRelt message)
    {
        if (eventCMsg_GTC_XunBaoAwardRelt != null)
        {
            eventCMsg_GTC_XunBaoAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_RestarSeverRelt.
    /// </summary>
    public void ProcessCMsg_GTC_RestarSeverRelt(CMsg_GTC_RestarSeverRelt message)
    {
        if (eventCMsg_GTC_RestarSeverRelt != null)
        {
            eventCMsg_GTC_RestarSeverRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ChangeCopyStateRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ChangeCopyStateRelt(CMsg_GTC_ChangeCopyStateRelt message)
    {
        if (eventCMsg_GTC_ChangeCopyStateRelt != null)
        {
            eventCMsg_GTC_ChangeCopyStateRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BuyLairTimesRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BuyLairTimesRelt(CMsg_GTC_BuyLairTimesRelt message)
    {
        if (eventCMsg_GTC_BuyLairTimesRelt != null)
        {
            eventCMsg_GTC_BuyLairTimesRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_DragonAwardListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_DragonAwardListRelt(CMsg_GTC_DragonAwardListRelt message)
    {
        if (eventCMsg_GTC_DragonAwardListRelt != null)
        {
            eventCMsg_GTC_DragonAwardListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_DragonLairListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_DragonLairListRelt(CMsg_GTC_DragonLairListRelt message)
    {
        if (eventCMsg_GTC_DragonLairListRelt != null)
        {
            eventCMsg_GTC_DragonLairListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterDrangonLairRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterDrangonLairRelt(CMsg_GTC_EnterDrangonLairRelt message)
    {
        if (eventCMsg_GTC_EnterDrangonLairRelt != null)
        {
            eventCMsg_GTC_EnterDrangonLairRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetDragonAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetDragonAwardRelt(CMsg_GTC_GetDragonAwardRelt message)
    {
        if (eventCMsg_GTC_GetDragonAwardRelt != null)
        {
            eventCMsg_GTC_GetDragonAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_NoticeLairRelt.
    /// </summary>
    public void ProcessCMsg_GTC_NoticeLairRelt(CMsg_GTC_NoticeLairRelt message)
    {
        if (eventCMsg_GTC_NoticeLairRelt != null)
        {
            eventCMsg_GTC_NoticeLairRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EnterRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EnterRelt(CMsg_GTC_EnterRelt message)
    {
        if (eventCMsg_GTC_EnterRelt != null)
        {
            eventCMsg_GTC_EnterRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BuyDragonNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BuyDragonNumRelt(CMsg_GTC_BuyDragonNumRelt message)
    {
        if (eventCMsg_GTC_BuyDragonNumRelt != null)
        {
            eventCMsg_GTC_BuyDragonNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TalentListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TalentListRelt(CMsg_GTC_TalentListRelt message)
    {
        if (eventCMsg_GTC_TalentListRelt != null)
        {
            eventCMsg_GTC_TalentListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_TrainTalentRelt.
    /// </summary>
    public void ProcessCMsg_GTC_TrainTalentRelt(CMsg_GTC_TrainTalentRelt message)
    {
        if (eventCMsg_GTC_TrainTalentRelt != null)
        {
            eventCMsg_GTC_TrainTalentRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetAddRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetAddRelt(CMsg_GTC_PetAddRelt message)
    {
        if (eventCMsg_GTC_PetAddRelt != null)
        {
            eventCMsg_GTC_PetAddRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetAdvanceRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetAdvanceRelt(CMsg_GTC_PetAdvanceRelt message)
    {
        if (eventCMsg_GTC_PetAdvanceRelt != null)
        {
            eventCMsg_GTC_PetAdvanceRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetComposeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetComposeRelt(CMsg_GTC_PetComposeRelt message)
    {
        if (eventCMsg_GTC_PetComposeRelt != null)
        {
            eventCMsg_GTC_PetComposeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetDelRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetDelRelt(CMsg_GTC_PetDelRelt message)
    {
        if (eventCMsg_GTC_PetDelRelt != null)
        {
            eventCMsg_GTC_PetDelRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetEquipRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetEquipRelt(CMsg_GTC_PetEquipRelt message)
    {
        if (eventCMsg_GTC_PetEquipRelt != null)
        {
            eventCMsg_GTC_PetEquipRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetGetGiftListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetGetGiftListRelt(CMsg_GTC_PetGetGiftListRelt message)
    {
        if (eventCMsg_GTC_PetGetGiftListRelt != null)
        {
            eventCMsg_GTC_PetGetGiftListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetGetGiftRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetGetGiftRelt(CMsg_GTC_PetGetGiftRelt message)
    {
        if (eventCMsg_GTC_PetGetGiftRelt != null)
        {
            eventCMsg_GTC_PetGetGiftRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetListRelt(CMsg_GTC_PetListRelt message)
    {
        if (eventCMsg_GTC_PetListRelt != null)
        {
            eventCMsg_GTC_PetListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetOpenGrilRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetOpenGrilRelt(CMsg_GTC_PetOpenGrilRelt message)
    {
        if (eventCMsg_GTC_PetOpenGrilRelt != null)
        {
            eventCMsg_GTC_PetOpenGrilRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetPosRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetPosRelt(CMsg_GTC_PetPosRelt message)
    {
        if (eventCMsg_GTC_PetPosRelt != null)
        {
            eventCMsg_GTC_PetPosRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetTrainningRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetTrainningRelt(CMsg_GTC_PetTrainningRelt message)
    {
        if (eventCMsg_GTC_PetTrainningRelt != null)
        {
            eventCMsg_GTC_PetTrainningRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BuyFashionRelt.
    /// </summary>
    public void ProcessCMsg_GTC_BuyFashionRelt(CMsg_GTC_BuyFashionRelt message)
    {
        if (eventCMsg_GTC_BuyFashionRelt != null)
        {
            eventCMsg_GTC_BuyFashionRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FashionFailureRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FashionFailureRelt(CMsg_GTC_FashionFailureRelt message)
    {
        if (eventCMsg_GTC_FashionFailureRelt != null)
        {
            eventCMsg_GTC_FashionFailureRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FashionListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FashionListRelt(CMsg_GTC_FashionListRelt message)
    {
        if (eventCMsg_GTC_FashionListRelt != null)
        {
            eventCMsg_GTC_FashionListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_FashionUpRelt.
    /// </summary>
    public void ProcessCMsg_GTC_FashionUpRelt(CMsg_GTC_FashionUpRelt message)
    {
        if (eventCMsg_GTC_FashionUpRelt != null)
        {
            eventCMsg_GTC_FashionUpRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetInfomationRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetInfomationRelt(CMsg_GTC_PetInfomationRelt message)
    {
        if (eventCMsg_GTC_PetInfomationRelt != null)
        {
            eventCMsg_GTC_PetInfomationRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetForgotSkillRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetForgotSkillRelt(CMsg_GTC_PetForgotSkillRelt message)
    {
        if (eventCMsg_GTC_PetForgotSkillRelt != null)
        {
            eventCMsg_GTC_PetForgotSkillRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_EquipFastResoleRelt.
    /// </summary>
    public void ProcessCMsg_GTC_EquipFastResoleRelt(CMsg_GTC_EquipFastResoleRelt message)
    {
        if (eventCMsg_GTC_EquipFastResoleRelt != null)
        {
            eventCMsg_GTC_EquipFastResoleRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PetFindItemRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PetFindItemRelt(CMsg_GTC_PetFindItemRelt message)
    {
        if (eventCMsg_GTC_PetFindItemRelt != null)
        {
            eventCMsg_GTC_PetFindItemRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetRankNumRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetRankNumRelt(CMsg_GTC_GetRankNumRelt message)
    {
        if (eventCMsg_GTC_GetRankNumRelt != null)
        {
            eventCMsg_GTC_GetRankNumRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ChatServerAddressRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ChatServerAddressRelt(CMsg_GTC_ChatServerAddressRelt message)
    {
        if (eventCMsg_GTC_ChatServerAddressRelt != null)
        {
            eventCMsg_GTC_ChatServerAddressRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_GetChatTextRelt. CHTC messages are dispatched through the same
    /// singleton as GTC ones.
    /// </summary>
    public void ProcessCMsg_CHTC_GetChatTextRelt(CMsg_CHTC_GetChatTextRelt message)
    {
        if (eventCMsg_CHTC_GetChatTextRelt != null)
        {
            eventCMsg_CHTC_GetChatTextRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_EnterChatSvrRelt.
    /// </summary>
    public void ProcessCMsg_CHTC_EnterChatSvrRelt(CMsg_CHTC_EnterChatSvrRelt message)
    {
        if (eventCMsg_CHTC_EnterChatSvrRelt != null)
        {
            eventCMsg_CHTC_EnterChatSvrRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_GetPlayerTextRelt.
    /// </summary>
    public void ProcessCMsg_CHTC_GetPlayerTextRelt(CMsg_CHTC_GetPlayerTextRelt message)
    {
        if (eventCMsg_CHTC_GetPlayerTextRelt != null)
        {
            eventCMsg_CHTC_GetPlayerTextRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_PrivateChat; handlers registered for CMsg_CHTC_PrivateChatRelt are
    /// not called here.
    /// </summary>
    public void ProcessCMsg_CHTC_PrivateChat(CMsg_CHTC_PrivateChat message)
    {
        if (eventCMsg_CHTC_PrivateChat != null)
        {
            eventCMsg_CHTC_PrivateChat(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_TransChat.
    /// </summary>
    public void ProcessCMsg_CHTC_TransChat(CMsg_CHTC_TransChat message)
    {
        if (eventCMsg_CHTC_TransChat != null)
        {
            eventCMsg_CHTC_TransChat(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_CHTC_PrivateChatRelt.
    /// </summary>
    public void ProcessCMsg_CHTC_PrivateChatRelt(CMsg_CHTC_PrivateChatRelt message)
    {
        if (eventCMsg_CHTC_PrivateChatRelt != null)
        {
            eventCMsg_CHTC_PrivateChatRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PingZanAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PingZanAwardRelt(CMsg_GTC_PingZanAwardRelt message)
    {
        if (eventCMsg_GTC_PingZanAwardRelt != null)
        {
            eventCMsg_GTC_PingZanAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_PingZanRelt.
    /// </summary>
    public void ProcessCMsg_GTC_PingZanRelt(CMsg_GTC_PingZanRelt message)
    {
        if (eventCMsg_GTC_PingZanRelt != null)
        {
            eventCMsg_GTC_PingZanRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_NoticePingZanAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_NoticePingZanAwardRelt(CMsg_GTC_NoticePingZanAwardRelt message)
    {
        if (eventCMsg_GTC_NoticePingZanAwardRelt != null)
        {
            eventCMsg_GTC_NoticePingZanAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_NoticePingZanRelt.
    /// </summary>
    public void ProcessCMsg_GTC_NoticePingZanRelt(CMsg_GTC_NoticePingZanRelt message)
    {
        if (eventCMsg_GTC_NoticePingZanRelt != null)
        {
            eventCMsg_GTC_NoticePingZanRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_InviteListRelt.
    /// </summary>
    public void ProcessCMsg_GTC_InviteListRelt(CMsg_GTC_InviteListRelt message)
    {
        if (eventCMsg_GTC_InviteListRelt != null)
        {
            eventCMsg_GTC_InviteListRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_ActivateInviteCodeRelt.
    /// </summary>
    public void ProcessCMsg_GTC_ActivateInviteCodeRelt(CMsg_GTC_ActivateInviteCodeRelt message)
    {
        if (eventCMsg_GTC_ActivateInviteCodeRelt != null)
        {
            eventCMsg_GTC_ActivateInviteCodeRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_GetInviteAwardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_GetInviteAwardRelt(CMsg_GTC_GetInviteAwardRelt message)
    {
        if (eventCMsg_GTC_GetInviteAwardRelt != null)
        {
            eventCMsg_GTC_GetInviteAwardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_MonthCardRelt.
    /// </summary>
    public void ProcessCMsg_GTC_MonthCardRelt(CMsg_GTC_MonthCardRelt message)
    {
        if (eventCMsg_GTC_MonthCardRelt != null)
        {
            eventCMsg_GTC_MonthCardRelt(null, message);
        }
    }

    /// <summary>
    /// Entry point for CMsg_GTC_BringCrystalRelt, the last of the Process methods.
    /// </summary>
    public void ProcessCMsg_GTC_BringCrystalRelt(CMsg_GTC_BringCrystalRelt message)
    {
        if (eventCMsg_GTC_BringCrystalRelt != null)
        {
            eventCMsg_GTC_BringCrystalRelt(null, message);
        }
    }


    /// <summary>
    /// The handler signature shared by every event, nested in this class, so code outside refers to
    /// it as NetworkHandlerRegistry.Handler&lt;T&gt;. Every Process method in this class passes
    /// null for peerId, so handlers reached through these methods should read only the message. T
    /// decides which RegistHandler overload a handler binds to.
    /// </summary>
    public delegate void Handler<T>(string peerId, T message);
}
