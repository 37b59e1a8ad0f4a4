/*
 * Routes incoming messages, typed only as MessageBase, to type-specific Process methods on
 * NetworkHandlerRegistry.Instance. Every Handle_ method takes the same two steps. It first tries
 * an `as` cast to one concrete message class, and only if that gives a non-null reference does it
 * pass the typed object to the matching Process method. The bool result reports acceptance: false
 * when the message is null or of an unrelated type, and true once the registry call has returned.
 * The class has no fields and keeps nothing between calls, so nothing in it requires the methods
 * to be called in a particular order.
 */
using UnityEngine;

/// <summary>
/// Every public method has the same shape, bool taking MessageBase, so any of them can be bound to
/// one delegate type such as Func&lt;MessageBase, bool&gt;. Each accepts exactly one concrete
/// message class, or a class derived from it, and forwards it to one Process method on the
/// registry.
/// </summary>
public class MessageHandler
{
    /// <summary>
    /// Accepts GTC_TestMessage, the only class here without the CMsg_ prefix, and forwards it to
    /// ProcessGTC_TestMessageMsg, whose name adds a Msg suffix that the handler name lacks.
    /// Example: a GTC_TestMessage instance passes the cast and the method returns true, while a
    /// CMsg_GTC_LoginRelt instance gives false unless its class derives from GTC_TestMessage.
    /// </summary>
    public bool Handle_TestMessage(MessageBase message)
    {
        // The as operator does not throw here. It yields null both when message itself is null and
        // when the runtime type is neither GTC_TestMessage nor a subclass of it. A direct cast
        // would raise InvalidCastException for a foreign type instead, turning a false return into
        // an exception.
        GTC_TestMessage castedMessage = message as GTC_TestMessage;
        // One test covers both null input and a type mismatch, so a caller cannot tell the two
        // apart from the false result. Without this guard the registry would be handed null for
        // every unrelated message, and the method would report true for all of them.
        if (castedMessage == null)
        {
            return false;
        }

        // NetworkHandlerRegistry.Instance is read on each call rather than kept in a field, so
        // this class uses whatever object the property returns at that moment. If the Process call
        // throws, the exception leaves this method and no bool is returned.
        NetworkHandlerRegistry.Instance.ProcessGTC_TestMessageMsg(castedMessage);
        // True only records that the message had the expected type and that the Process call
        // returned normally. It says nothing about the message's content or about what the
        // registry did with it.
        return true;
    }


    /// <summary>
    /// Accepts CMsg_GTC_RecommendServerRelt and passes it on already typed, so the Process method
    /// needs no cast of its own. Example: handing this method a CMsg_GTC_ServerListRelt returns
    /// false without touching the registry, unless that class derives from
    /// CMsg_GTC_RecommendServerRelt.
    /// </summary>
    public bool Handle_CMsg_GTC_RecommendServerRelt(MessageBase message)
    {
        CMsg_GTC_RecommendServerRelt castedMessage = message as CMsg_GTC_RecommendServerRelt;
        if (castedMessage == null)
        {
            return false;
        }

        // The argument has the static type CMsg_GTC_RecommendServerRelt, so the compiler checks it
        // against the Process method's parameter. Pairing a cast with the wrong Process method
        // therefore fails to build, unless an implicit conversion between the two types exists.
        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RecommendServerRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// The handler name, the cast type and the Process method all share the ServerListRelt stem.
    /// Keeping those three aligned is what lets a search by message class lead straight to its
    /// entry point.
    /// </summary>
    public bool Handle_CMsg_GTC_ServerListRelt(MessageBase message)
    {
        CMsg_GTC_ServerListRelt castedMessage = message as CMsg_GTC_ServerListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ServerListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// The handler and its Process method are named CreatePlayerRelt, but the class accepted is
    /// CMsg_GTC_RoleCreateRelt. A search by message class finds this method under RoleCreateRelt,
    /// and ProcessCMsg_GTC_CreatePlayerRelt receives a CMsg_GTC_RoleCreateRelt reference.
    /// </summary>
    public bool Handle_CMsg_GTC_CreatePlayerRelt(MessageBase message)
    {
        CMsg_GTC_RoleCreateRelt castedMessage = message as CMsg_GTC_RoleCreateRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_CreatePlayerRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_LoginRelt. Because the null test comes before the dispatch, the Process
    /// method never receives null by this path, even when the caller passes null in.
    /// </summary>
    public bool Handle_CMsg_GTC_LoginRelt(MessageBase message)
    {
        CMsg_GTC_LoginRelt castedMessage = message as CMsg_GTC_LoginRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_LoginRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts only CMsg_GTC_FriendListRelt. The enemy-list handler that follows uses its own
    /// class, so a friend-list message given to that handler returns false unless one class derives
    /// from the other.
    /// </summary>
    public bool Handle_CMsg_GTC_FriendListRelt(MessageBase message)
    {
        CMsg_GTC_FriendListRelt castedMessage = message as CMsg_GTC_FriendListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FriendListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_EnemyListRelt. Nothing on the message is read or changed before the Process
    /// call; the cast only checks the type and keeps the same reference.
    /// </summary>
    public bool Handle_CMsg_GTC_EnemyListRelt(MessageBase message)
    {
        CMsg_GTC_EnemyListRelt castedMessage = message as CMsg_GTC_EnemyListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnemyListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_RefreshListRelt. The check and the dispatch run synchronously on the
    /// caller's thread, and nothing here queues or defers the message. Whatever the Process method
    /// does is therefore finished before this method returns true.
    /// </summary>
    public bool Handle_CMsg_GTC_RefreshListRelt(MessageBase message)
    {
        CMsg_GTC_RefreshListRelt castedMessage = message as CMsg_GTC_RefreshListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RefreshListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_AddFriendRelt. Calling this twice with the same object calls the Process
    /// method twice, because this class keeps no record of handled messages and so filters no
    /// duplicates.
    /// </summary>
    public bool Handle_CMsg_GTC_AddFriendRelt(MessageBase message)
    {
        CMsg_GTC_AddFriendRelt castedMessage = message as CMsg_GTC_AddFriendRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_AddFriendRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// The handler and ProcessCMsg_GTC_RollAward drop the Relt suffix, while the accepted class is
    /// CMsg_GTC_RollAwardRelt. Searching for this message type needs the suffixed name.
    /// </summary>
    public bool Handle_CMsg_GTC_RollAward(MessageBase message)
    {
        CMsg_GTC_RollAwardRelt castedMessage = message as CMsg_GTC_RollAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RollAward(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_GiveGiftRelt. Example: with null passed in, castedMessage is null and the
    /// guard returns false, so the Instance property is not read at all on that path.
    /// </summary>
    public bool Handle_CMsg_GTC_GiveGiftRelt(MessageBase message)
    {
        CMsg_GTC_GiveGiftRelt castedMessage = message as CMsg_GTC_GiveGiftRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GiveGiftRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_FindPlayerRelt. A false return has no side effects here, so offering this
    /// method a message of another type leaves nothing changed in this class.
    /// </summary>
    public bool Handle_CMsg_GTC_FindPlayerRelt(MessageBase message)
    {
        CMsg_GTC_FindPlayerRelt castedMessage = message as CMsg_GTC_FindPlayerRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FindPlayerRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Delete-friend and delete-enemy replies arrive as two distinct classes, each with its own
    /// handler and Process method. Neither handler accepts the other's message unless the classes
    /// are related by inheritance.
    /// </summary>
    public bool Handle_CMsg_GTC_DeleteFriendRelt(MessageBase message)
    {
        CMsg_GTC_DeleteFriendRelt castedMessage = message as CMsg_GTC_DeleteFriendRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_DeleteFriendRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_DeleteEnemyRelt and dispatches it to ProcessCMsg_GTC_DeleteEnemyRelt; a
    /// null reference stops at the guard.
    /// </summary>
    public bool Handle_CMsg_GTC_DeleteEnemyRelt(MessageBase message)
    {
        CMsg_GTC_DeleteEnemyRelt castedMessage = message as CMsg_GTC_DeleteEnemyRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_DeleteEnemyRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Starts a run of five handlers whose classes contain Plunder in the name: find, info, result,
    /// token use and enemy plunder. Each is independent, and nothing here links them or fixes the
    /// order in which their messages may arrive.
    /// </summary>
    public bool Handle_CMsg_GTC_FindPlunderRelt(MessageBase message)
    {
        CMsg_GTC_FindPlunderRelt castedMessage = message as CMsg_GTC_FindPlunderRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FindPlunderRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_PlunderInfoRelt(MessageBase message)
    {
        CMsg_GTC_PlunderInfoRelt castedMessage = message as CMsg_GTC_PlunderInfoRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PlunderInfoRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_PlunderRelt only. If CMsg_GTC_FindPlunderRelt or another Plunder class
    /// derived from it, as would let this handler accept that message as well and return true.
    /// </summary>
    public bool Handle_CMsg_GTC_PlunderRelt(MessageBase message)
    {
        CMsg_GTC_PlunderRelt castedMessage = message as CMsg_GTC_PlunderRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PlunderRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_UsePlunderTokenRelt(MessageBase message)
    {
        CMsg_GTC_UsePlunderTokenRelt castedMessage = message as CMsg_GTC_UsePlunderTokenRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_UsePlunderTokenRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EnemyPlunderRelt(MessageBase message)
    {
        CMsg_GTC_EnemyPlunderRelt castedMessage = message as CMsg_GTC_EnemyPlunderRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnemyPlunderRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// CMsg_GTC_ChallegenRelt appears in identical form in the class, the handler and the Process
    /// method. Renaming one means renaming all three, or the cast or the call stops compiling.
    /// </summary>
    public bool Handle_CMsg_GTC_ChallegenRelt(MessageBase message)
    {
        CMsg_GTC_ChallegenRelt castedMessage = message as CMsg_GTC_ChallegenRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ChallegenRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ConvertIntegralRelt. The ConvertItemListRelt handler below uses a separate
    /// class and Process method, so each kind of reply reaches only its own path.
    /// </summary>
    public bool Handle_CMsg_GTC_ConvertIntegralRelt(MessageBase message)
    {
        CMsg_GTC_ConvertIntegralRelt castedMessage = message as CMsg_GTC_ConvertIntegralRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ConvertIntegralRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_ConvertItemListRelt(MessageBase message)
    {
        CMsg_GTC_ConvertItemListRelt castedMessage = message as CMsg_GTC_ConvertItemListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ConvertItemListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_EnterColiseumRelt. It and the RefreshIntegral, SendAwardToClient and
    /// UseColiseumToken handlers that follow are separate entry points, each returning false for
    /// the others' classes unless inheritance relates them.
    /// </summary>
    public bool Handle_CMsg_GTC_EnterColiseumRelt(MessageBase message)
    {
        CMsg_GTC_EnterColiseumRelt castedMessage = message as CMsg_GTC_EnterColiseumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterColiseumRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_RefreshIntegralRelt(MessageBase message)
    {
        CMsg_GTC_RefreshIntegralRelt castedMessage = message as CMsg_GTC_RefreshIntegralRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RefreshIntegralRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_SendAwardToClientRelt(MessageBase message)
    {
        CMsg_GTC_SendAwardToClientRelt castedMessage = message as CMsg_GTC_SendAwardToClientRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_SendAwardToClientRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_UseColiseumTokenRelt. The method body reads no member of the message, so
    /// its correctness here depends only on the runtime type, never on the values the message
    /// carries.
    /// </summary>
    public bool Handle_CMsg_GTC_UseColiseumTokenRelt(MessageBase message)
    {
        CMsg_GTC_UseColiseumTokenRelt castedMessage = message as CMsg_GTC_UseColiseumTokenRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_UseColiseumTokenRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Buy and quick-buy replies use different classes, CMsg_GTC_BuyItemRelt here and
    /// CMsg_GTC_QuickBuyRelt below, and they reach different Process methods. A quick-buy message
    /// given to this method returns false unless its class derives from CMsg_GTC_BuyItemRelt.
    /// </summary>
    public bool Handle_CMsg_GTC_BuyItemRelt(MessageBase message)
    {
        CMsg_GTC_BuyItemRelt castedMessage = message as CMsg_GTC_BuyItemRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BuyItemRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_UseItemRelt(MessageBase message)
    {
        CMsg_GTC_UseItemRelt castedMessage = message as CMsg_GTC_UseItemRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_UseItemRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_SkillLevelUpRelt. The ExLevelUpRelt handler further down is a separate
    /// class and path; a skill level-up message never reaches ProcessCMsg_GTC_ExLevelUpRelt through
    /// this method.
    /// </summary>
    public bool Handle_CMsg_GTC_SkillLevelUpRelt(MessageBase message)
    {
        CMsg_GTC_SkillLevelUpRelt castedMessage = message as CMsg_GTC_SkillLevelUpRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_SkillLevelUpRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_QuickBuyRelt(MessageBase message)
    {
        CMsg_GTC_QuickBuyRelt castedMessage = message as CMsg_GTC_QuickBuyRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_QuickBuyRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_ExLevelUpRelt(MessageBase message)
    {
        CMsg_GTC_ExLevelUpRelt castedMessage = message as CMsg_GTC_ExLevelUpRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ExLevelUpRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ChangeLiveRelt. Like every handler here it does no locking, so two threads
    /// calling it at once simply make two independent Process calls.
    /// </summary>
    public bool Handle_CMsg_GTC_ChangeLiveRelt(MessageBase message)
    {
        CMsg_GTC_ChangeLiveRelt castedMessage = message as CMsg_GTC_ChangeLiveRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ChangeLiveRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_MsgEventlistRelt(MessageBase message)
    {
        CMsg_GTC_MsgEventlistRelt castedMessage = message as CMsg_GTC_MsgEventlistRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_MsgEventlistRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_AswerFriendRelt under that exact name, which the handler and the Process
    /// method repeat. The FriendHelpRelt and AgreeHelpRelt handlers that follow each accept their
    /// own class.
    /// </summary>
    public bool Handle_CMsg_GTC_AswerFriendRelt(MessageBase message)
    {
        CMsg_GTC_AswerFriendRelt castedMessage = message as CMsg_GTC_AswerFriendRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_AswerFriendRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_FriendHelpRelt(MessageBase message)
    {
        CMsg_GTC_FriendHelpRelt castedMessage = message as CMsg_GTC_FriendHelpRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FriendHelpRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_AgreeHelpRelt(MessageBase message)
    {
        CMsg_GTC_AgreeHelpRelt castedMessage = message as CMsg_GTC_AgreeHelpRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_AgreeHelpRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_RevengeRelt. The cast result is a local variable, so the typed reference
    /// lives only for this call and the handler holds nothing afterwards.
    /// </summary>
    public bool Handle_CMsg_GTC_RevengeRelt(MessageBase message)
    {
        CMsg_GTC_RevengeRelt castedMessage = message as CMsg_GTC_RevengeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RevengeRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_LookPropertyRelt(MessageBase message)
    {
        CMsg_GTC_LookPropertyRelt castedMessage = message as CMsg_GTC_LookPropertyRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_LookPropertyRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Get-chat and send-chat replies are separate classes with separate handlers. The chat classes
    /// with the CHTC prefix further down are different types again, so they are not accepted here
    /// unless they derive from CMsg_GTC_GetChatMsgRelt.
    /// </summary>
    public bool Handle_CMsg_GTC_GetChatMsgRelt(MessageBase message)
    {
        CMsg_GTC_GetChatMsgRelt castedMessage = message as CMsg_GTC_GetChatMsgRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetChatMsgRelt(castedMessage);
        return true;
    }


    public bool Handle_CMsg_GTC_SendChatMsgRelt(MessageBase message)
    {
        CMsg_GTC_SendChatMsgRelt castedMessage = message as CMsg_GTC_SendChatMsgRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_SendChatMsgRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_MsgDisposeRelt. A false return means only that the type did not match; the
    /// method logs nothing and throws nothing in that case.
    /// </summary>
    public bool Handle_CMsg_GTC_MsgDisposeRelt(MessageBase message)
    {
        CMsg_GTC_MsgDisposeRelt castedMessage = message as CMsg_GTC_MsgDisposeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_MsgDisposeRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Item add, item delete and full item-list replies each have their own class. This handler
    /// accepts only CMsg_GTC_RoleAddItemRelt, so a full list never reaches the add path through it.
    /// </summary>
    public bool Handle_CMsg_GTC_RoleAddItemRelt(MessageBase message)
    {
        CMsg_GTC_RoleAddItemRelt castedMessage = message as CMsg_GTC_RoleAddItemRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RoleAddItemRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_RoleDelItemRelt(MessageBase message)
    {
        CMsg_GTC_RoleDelItemRelt castedMessage = message as CMsg_GTC_RoleDelItemRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RoleDelItemRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_RoleItemListRelt. Example: a CMsg_GTC_RoleDelItemRelt offered here yields
    /// null from the cast and false from the method, unless that class derives from
    /// CMsg_GTC_RoleItemListRelt.
    /// </summary>
    public bool Handle_CMsg_GTC_RoleItemListRelt(MessageBase message)
    {
        CMsg_GTC_RoleItemListRelt castedMessage = message as CMsg_GTC_RoleItemListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RoleItemListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Starts four handlers whose classes begin with Enter: level, login, pay and success. Each
    /// casts to its own class, so the bool from one tells nothing about how the others would answer
    /// the same message.
    /// </summary>
    public bool Handle_CMsg_GTC_EnterLevelRelt(MessageBase message)
    {
        CMsg_GTC_EnterLevelRelt castedMessage = message as CMsg_GTC_EnterLevelRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterLevelRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EnterLoginRelt(MessageBase message)
    {
        CMsg_GTC_EnterLoginRelt castedMessage = message as CMsg_GTC_EnterLoginRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterLoginRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EnterPayRelt(MessageBase message)
    {
        CMsg_GTC_EnterPayRelt castedMessage = message as CMsg_GTC_EnterPayRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterPayRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EnterSuccessRelt(MessageBase message)
    {
        CMsg_GTC_EnterSuccessRelt castedMessage = message as CMsg_GTC_EnterSuccessRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterSuccessRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_GetAwardRelt. The many other award classes here, such as GetBoxAwardRelt,
    /// GetTaskAwardRelt and GetDragonAwardRelt, each have their own handler, and this one rejects
    /// them unless inheritance links them.
    /// </summary>
    public bool Handle_CMsg_GTC_GetAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetAwardRelt castedMessage = message as CMsg_GTC_GetAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_NoticeLeaderRelt(MessageBase message)
    {
        CMsg_GTC_NoticeLeaderRelt castedMessage = message as CMsg_GTC_NoticeLeaderRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_NoticeLeaderRelt(castedMessage);
        return true;
    }

    //装备背包
    public bool Handle_CMsg_GTC_EquipBagListRelt(MessageBase message)
    {
        // Accepts CMsg_GTC_EquipBagListRelt. This is a different class from CMsg_GTC_EquiplistRelt
        // handled next, since the two names differ by Bag and by letter case, so each reaches only
        // its own Process method.
        CMsg_GTC_EquipBagListRelt castedMessage = message as CMsg_GTC_EquipBagListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipBagListRelt(castedMessage);
        return true;
    }

    //装备列表
    public bool Handle_CMsg_GTC_EquiplistRelt(MessageBase message)
    {
        // Accepts CMsg_GTC_EquiplistRelt with a lower-case l, the same casing that the handler and
        // ProcessCMsg_GTC_EquiplistRelt use.
        CMsg_GTC_EquiplistRelt castedMessage = message as CMsg_GTC_EquiplistRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquiplistRelt(castedMessage);
        return true;
    }

    //角色简略属性
    public bool Handle_CMsg_GTC_RoleBriefInfo(MessageBase message)
    {
        // The handler and ProcessCMsg_GTC_RoleBriefInfo omit the Relt suffix, while the accepted
        // class is CMsg_GTC_RoleBriefInfoRelt.
        CMsg_GTC_RoleBriefInfoRelt castedMessage = message as CMsg_GTC_RoleBriefInfoRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RoleBriefInfo(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ChangeRoleData, whose class name has no Relt suffix. The handler and the
    /// Process method use the same unsuffixed name.
    /// </summary>
    public bool Handle_CMsg_GTC_ChangeRoleData(MessageBase message)
    {
        CMsg_GTC_ChangeRoleData castedMessage = message as CMsg_GTC_ChangeRoleData;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ChangeRoleData(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_CopyInfoRelt(MessageBase message)
    {
        CMsg_GTC_CopyInfoRelt castedMessage = message as CMsg_GTC_CopyInfoRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_CopyInfoRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_RecuriteRelt. Handler name, cast type and Process method share this stem,
    /// so it works as the search key for all three.
    /// </summary>
    public bool Handle_CMsg_GTC_RecuriteRelt(MessageBase message)
    {
        CMsg_GTC_RecuriteRelt castedMessage = message as CMsg_GTC_RecuriteRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RecuriteRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_BattleResultRelt. The Try-prefixed battle result class further down is a
    /// separate type with its own handler, so the two results do not cross paths here.
    /// </summary>
    public bool Handle_CMsg_GTC_BattleResultRelt(MessageBase message)
    {
        CMsg_GTC_BattleResultRelt castedMessage = message as CMsg_GTC_BattleResultRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BattleResultRelt(castedMessage);
        return true;

    }

    /// <summary>
    /// Plain revive and boss revive replies are separate classes. If CMsg_GTC_BossPlayerReviveRelt
    /// derived from CMsg_GTC_PlayerReviveRelt, this handler would also return true for a boss
    /// revive and send it to the plain Process method.
    /// </summary>
    public bool Handle_CMsg_GTC_PlayerReviveRelt(MessageBase message)
    {
        CMsg_GTC_PlayerReviveRelt castedMessage = message as CMsg_GTC_PlayerReviveRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PlayerReviveRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_BossPlayerReviveRelt(MessageBase message)
    {
        CMsg_GTC_BossPlayerReviveRelt castedMessage = message as CMsg_GTC_BossPlayerReviveRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BossPlayerReviveRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_BossRankRelt. The boss-related handlers here (revive, rank, enter, blood
    /// and begin battle) share no state in this class and can be called in any order.
    /// </summary>
    public bool Handle_CMsg_GTC_BossRankRelt(MessageBase message)
    {
        CMsg_GTC_BossRankRelt castedMessage = message as CMsg_GTC_BossRankRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BossRankRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_BossEnternRelt(MessageBase message)
    {
        CMsg_GTC_BossEnternRelt castedMessage = message as CMsg_GTC_BossEnternRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BossEnternRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Starts five handlers whose classes begin with Try: rank, player, player award, battle result
    /// and award data. Each casts to its own class, and none depends on another having run first.
    /// </summary>
    public bool Handle_CMsg_GTC_TryRankRelt(MessageBase message)
    {
        CMsg_GTC_TryRankRelt castedMessage = message as CMsg_GTC_TryRankRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryRankRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_TryPlayerRelt(MessageBase message)
    {
        CMsg_GTC_TryPlayerRelt castedMessage = message as CMsg_GTC_TryPlayerRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryPlayerRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_TryPlayerAwardRelt(MessageBase message)
    {
        CMsg_GTC_TryPlayerAwardRelt castedMessage = message as CMsg_GTC_TryPlayerAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryPlayerAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_TryBattleResultRelt(MessageBase message)
    {
        CMsg_GTC_TryBattleResultRelt castedMessage = message as CMsg_GTC_TryBattleResultRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryBattleResultRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_TryAwardDataRelt(MessageBase message)
    {
        CMsg_GTC_TryAwardDataRelt castedMessage = message as CMsg_GTC_TryAwardDataRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryAwardDataRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ServersTimeRelt and hands it on untouched; no field of the message is read
    /// here, so nothing it carries is interpreted before the registry receives it.
    /// </summary>
    public bool Handle_CMsg_GTC_ServersTimeRelt(MessageBase message)
    {
        CMsg_GTC_ServersTimeRelt castedMessage = message as CMsg_GTC_ServersTimeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ServersTimeRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ReBeginBattleRelt. The TryReBginRelt handler below is a different class and
    /// Process method, so a message of one kind returns false from the other's handler unless the
    /// classes are related.
    /// </summary>
    public bool Handle_CMsg_GTC_ReBeginBattleRelt(MessageBase message)
    {
        CMsg_GTC_ReBeginBattleRelt castedMessage = message as CMsg_GTC_ReBeginBattleRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ReBeginBattleRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_BossBloodRelt(MessageBase message)
    {
        CMsg_GTC_BossBloodRelt castedMessage = message as CMsg_GTC_BossBloodRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BossBloodRelt(castedMessage);
        return true;
    }


    public bool Handle_CMsg_GTC_TryReBginRelt(MessageBase message)
    {
        CMsg_GTC_TryReBginRelt castedMessage = message as CMsg_GTC_TryReBginRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryReBginRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Gold replies come in two classes, CMsg_GTC_BringGoldRelt here and CMsg_GTC_PlayerGoldRelt
    /// below. Each handler forwards only its own class to its own Process method.
    /// </summary>
    public bool Handle_CMsg_GTC_BringGoldRelt(MessageBase message)
    {
        CMsg_GTC_BringGoldRelt castedMessage = message as CMsg_GTC_BringGoldRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BringGoldRelt(castedMessage);
        return true;
    }


    public bool Handle_CMsg_GTC_PlayerGoldRelt(MessageBase message)
    {
        CMsg_GTC_PlayerGoldRelt castedMessage = message as CMsg_GTC_PlayerGoldRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PlayerGoldRelt(castedMessage);
        return true;
    }



    public bool Handle_CMsg_GTC_CopyVesselRelt(MessageBase message)
    {
        CMsg_GTC_CopyVesselRelt castedMessage = message as CMsg_GTC_CopyVesselRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_CopyVesselRelt(castedMessage);
        return true;
    }



    /// <summary>
    /// Accepts CMsg_GTC_GetBoxAwardRelt. The registry call is the only side effect, and it happens
    /// exactly once for each accepted message.
    /// </summary>
    public bool Handle_CMsg_GTC_GetBoxAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetBoxAwardRelt castedMessage = message as CMsg_GTC_GetBoxAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetBoxAwardRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Accepts CMsg_GTC_EquipWearRelt. The blank line before the closing brace has no effect; the
    /// method still ends right after returning true.
    /// </summary>
    public bool Handle_CMsg_GTC_EquipWearRelt(MessageBase message)
    {
        CMsg_GTC_EquipWearRelt castedMessage = message as CMsg_GTC_EquipWearRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipWearRelt(castedMessage);
        return true;

    }

    public bool Handle_CMsg_GTC_PayItemRelt(MessageBase message)
    {
        CMsg_GTC_PayItemRelt castedMessage = message as CMsg_GTC_PayItemRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PayItemRelt(castedMessage);
        return true;

    }


    /// <summary>
    /// Equipment delete and add replies are separate classes handled by separate methods.
    /// Processing order between a delete and an add follows only the order in which the caller
    /// invokes these handlers, because nothing here reorders them.
    /// </summary>
    public bool Handle_CMsg_GTC_EquipDelRelt(MessageBase message)
    {
        CMsg_GTC_EquipDelRelt castedMessage = message as CMsg_GTC_EquipDelRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipDelRelt(castedMessage);
        return true;

    }

    public bool Handle_CMsg_GTC_EquipAddRelt(MessageBase message)
    {
        CMsg_GTC_EquipAddRelt castedMessage = message as CMsg_GTC_EquipAddRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipAddRelt(castedMessage);
        return true;

    }

    /// <summary>
    /// CMsg_GTC_EqiupEnhanceRelt and CMsg_GTC_EqiupWishNumRelt use the Eqiup spelling, while their
    /// Equip neighbours do not. A search for Equip alone misses these two handlers.
    /// </summary>
    public bool Handle_CMsg_GTC_EqiupEnhanceRelt(MessageBase message)
    {
        CMsg_GTC_EqiupEnhanceRelt castedMessage = message as CMsg_GTC_EqiupEnhanceRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EqiupEnhanceRelt(castedMessage);
        return true;

    }


    public bool Handle_CMsg_GTC_EquipComposeRelt(MessageBase message)
    {
        CMsg_GTC_EquipComposeRelt castedMessage = message as CMsg_GTC_EquipComposeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipComposeRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EqiupWishNumRelt(MessageBase message)
    {
        CMsg_GTC_EqiupWishNumRelt castedMessage = message as CMsg_GTC_EqiupWishNumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EqiupWishNumRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_EquipResoleRelt. The EquipFastResoleRelt handler near the end is a
    /// different class and Process method, so a fast reply given to this handler returns false
    /// unless it derives from this class.
    /// </summary>
    public bool Handle_CMsg_GTC_EquipResoleRelt(MessageBase message)
    {
        CMsg_GTC_EquipResoleRelt castedMessage = message as CMsg_GTC_EquipResoleRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipResoleRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_EquipDropListRelt(MessageBase message)
    {
        CMsg_GTC_EquipDropListRelt castedMessage = message as CMsg_GTC_EquipDropListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipDropListRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Accepts CMsg_GTC_SystemMsg, a class without the Relt suffix. It follows the same
    /// cast-then-dispatch steps, so a null or foreign message still returns false.
    /// </summary>
    public bool Handle_CMsg_GTC_SystemMsg(MessageBase message) {
        CMsg_GTC_SystemMsg castedMessage = message as CMsg_GTC_SystemMsg;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_SystemMsg(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_TryDropItemRelt. The blank line after the cast does not change the order:
    /// the null test still runs before any registry access.
    /// </summary>
    public bool Handle_CMsg_GTC_TryDropItemRelt(MessageBase message)
    {
        CMsg_GTC_TryDropItemRelt castedMessage = message as CMsg_GTC_TryDropItemRelt;

        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TryDropItemRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Grade replies use two classes, CMsg_GTC_CopyGradeRelt here and CMsg_GTC_GetGradeAwardRelt
    /// below. Each handler returns true only for its own class or a subclass of it.
    /// </summary>
    public bool Handle_CMsg_GTC_CopyGradeRelt(MessageBase message)
    {
        CMsg_GTC_CopyGradeRelt castedMessage = message as CMsg_GTC_CopyGradeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_CopyGradeRelt(castedMessage);
        return true;
    }


    public bool Handle_CMsg_GTC_GetGradeAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetGradeAwardRelt castedMessage = message as CMsg_GTC_GetGradeAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetGradeAwardRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Accepts CMsg_GTC_ConvertGiftRelt. An exception from the cast is not possible here, because
    /// as never throws; the only way this method fails is through the Process call.
    /// </summary>
    public bool Handle_CMsg_GTC_ConvertGiftRelt(MessageBase message)
    {
        CMsg_GTC_ConvertGiftRelt castedMessage = message as CMsg_GTC_ConvertGiftRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ConvertGiftRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_DailyInfoRelt. The task and activity handlers from here to GetCopyTaskRelt
    /// each accept their own class and do nothing beyond the single dispatch.
    /// </summary>
    public bool Handle_CMsg_GTC_DailyInfoRelt(MessageBase message)
    {
        CMsg_GTC_DailyInfoRelt castedMessage = message as CMsg_GTC_DailyInfoRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_DailyInfoRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_GetOpenAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetOpenAwardRelt castedMessage = message as CMsg_GTC_GetOpenAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetOpenAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_GetTaskAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetTaskAwardRelt castedMessage = message as CMsg_GTC_GetTaskAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetTaskAwardRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Accepts CMsg_GTC_OpenTaskListRelt. Example: a CMsg_GTC_GetTaskAwardRelt offered here gives
    /// null from the cast and false from the method, leaving the registry untouched.
    /// </summary>
    public bool Handle_CMsg_GTC_OpenTaskListRelt(MessageBase message)
    {
        CMsg_GTC_OpenTaskListRelt castedMessage = message as CMsg_GTC_OpenTaskListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_OpenTaskListRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_BeginBossBattleRelt(MessageBase message)
    {
        CMsg_GTC_BeginBossBattleRelt castedMessage = message as CMsg_GTC_BeginBossBattleRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BeginBossBattleRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_ActivityNumRelt(MessageBase message)
    {
        CMsg_GTC_ActivityNumRelt castedMessage = message as CMsg_GTC_ActivityNumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ActivityNumRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_GetCopyTaskRelt(MessageBase message)
    {
        CMsg_GTC_GetCopyTaskRelt castedMessage = message as CMsg_GTC_GetCopyTaskRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetCopyTaskRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// Walk-count replies come as two classes, CMsg_GTC_BuyWalkNumRelt here and
    /// CMsg_GTC_GetWalkNumRelt below, so buying and reading the count reach different Process
    /// methods.
    /// </summary>
    public bool Handle_CMsg_GTC_BuyWalkNumRelt(MessageBase message)
    {
        CMsg_GTC_BuyWalkNumRelt castedMessage = message as CMsg_GTC_BuyWalkNumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BuyWalkNumRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_GetWalkNumRelt(MessageBase message)
    {
        CMsg_GTC_GetWalkNumRelt castedMessage = message as CMsg_GTC_GetWalkNumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetWalkNumRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Starts three handlers for classes named XunBao (map, ChuanSong and award), used here as they
    /// stand. Each accepts only its own class.
    /// </summary>
    public bool Handle_CMsg_GTC_XunBaoMapRelt(MessageBase message)
    {
        CMsg_GTC_XunBaoMapRelt castedMessage = message as CMsg_GTC_XunBaoMapRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_XunBaoMapRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_XunBaoChuanSongRelt(MessageBase message)
    {
        CMsg_GTC_XunBaoChuanSongRelt castedMessage = message as CMsg_GTC_XunBaoChuanSongRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_XunBaoChuanSongRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_XunBaoAwardRelt(MessageBase message)
    {
        CMsg_GTC_XunBaoAwardRelt castedMessage = message as CMsg_GTC_XunBaoAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_XunBaoAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_ChangeCopyStateRelt(MessageBase message)
    {
        CMsg_GTC_ChangeCopyStateRelt castedMessage = message as CMsg_GTC_ChangeCopyStateRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ChangeCopyStateRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_RestarSeverRelt under that exact name. The odd indentation of the cast line
    /// has no effect on behaviour.
    /// </summary>
    public bool Handle_CMsg_GTC_RestarSeverRelt(MessageBase message)
    {
     CMsg_GTC_RestarSeverRelt   castedMessage = message as CMsg_GTC_RestarSeverRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_RestarSeverRelt(castedMessage);
        return true;
    }

     /// <summary>
     /// Starts the handlers for Lair and Dragon classes, from BuyLairTimesRelt to BuyDragonNumRelt.
     /// These methods are indented one column further than the rest of the class, which changes
     /// nothing in how they compile or run.
     /// </summary>
     public bool Handle_CMsg_GTC_BuyLairTimesRelt(MessageBase message)
     {
         CMsg_GTC_BuyLairTimesRelt castedMessage = message as CMsg_GTC_BuyLairTimesRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BuyLairTimesRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_DragonAwardListRelt(MessageBase message)
     {
         CMsg_GTC_DragonAwardListRelt castedMessage = message as CMsg_GTC_DragonAwardListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_DragonAwardListRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_DragonLairListRelt(MessageBase message)
     {
         CMsg_GTC_DragonLairListRelt castedMessage = message as CMsg_GTC_DragonLairListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_DragonLairListRelt(castedMessage);
         return true;
     }

     /// <summary>
     /// CMsg_GTC_EnterDrangonLairRelt uses the Drangon spelling, unlike the Dragon classes around
     /// it. The handler and the Process method repeat that spelling, so a search for Dragon alone
     /// misses this entry point.
     /// </summary>
     public bool Handle_CMsg_GTC_EnterDrangonLairRelt(MessageBase message)
     {
         CMsg_GTC_EnterDrangonLairRelt castedMessage = message as CMsg_GTC_EnterDrangonLairRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterDrangonLairRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_GetDragonAwardRelt(MessageBase message)
     {
         CMsg_GTC_GetDragonAwardRelt castedMessage = message as CMsg_GTC_GetDragonAwardRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetDragonAwardRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_NoticeLairRelt(MessageBase message)
     {
         CMsg_GTC_NoticeLairRelt castedMessage = message as CMsg_GTC_NoticeLairRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_NoticeLairRelt(castedMessage);
         return true;
     }

     /// <summary>
     /// Accepts CMsg_GTC_EnterRelt, the shortest Enter class name here. It is distinct from the
     /// other Enter classes, so it returns false for them unless inheritance links the types.
     /// </summary>
     public bool Handle_CMsg_GTC_EnterRelt(MessageBase message)
     {
         CMsg_GTC_EnterRelt castedMessage = message as CMsg_GTC_EnterRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EnterRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_BuyDragonNumRelt(MessageBase message)
     {
         CMsg_GTC_BuyDragonNumRelt castedMessage = message as CMsg_GTC_BuyDragonNumRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BuyDragonNumRelt(castedMessage);
         return true;
     }




     /// <summary>
     /// Talent replies use two classes, CMsg_GTC_TalentListRelt here and CMsg_GTC_TrainTalentRelt
     /// below, each with its own Process method.
     /// </summary>
     public bool Handle_CMsg_GTC_TalentListRelt(MessageBase message)
     {
         CMsg_GTC_TalentListRelt castedMessage = message as CMsg_GTC_TalentListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TalentListRelt(castedMessage);
         return true;
     }



     public bool Handle_CMsg_GTC_TrainTalentRelt(MessageBase message)
     {
         CMsg_GTC_TrainTalentRelt castedMessage = message as CMsg_GTC_TrainTalentRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_TrainTalentRelt(castedMessage);
         return true;
     }



     /// <summary>
     /// Starts the handlers for classes beginning with Pet, from PetAddRelt to PetTrainningRelt,
     /// with PetInfomationRelt, PetForgotSkillRelt and PetFindItemRelt further down. Each casts to
     /// its own class, so a pet message reaches only the one handler that matches its runtime type
     /// or a base of it.
     /// </summary>
     public bool Handle_CMsg_GTC_PetAddRelt(MessageBase message)
     {
         CMsg_GTC_PetAddRelt castedMessage = message as CMsg_GTC_PetAddRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetAddRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetAdvanceRelt(MessageBase message)
     {
         CMsg_GTC_PetAdvanceRelt castedMessage = message as CMsg_GTC_PetAdvanceRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetAdvanceRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetComposeRelt(MessageBase message)
     {
         CMsg_GTC_PetComposeRelt castedMessage = message as CMsg_GTC_PetComposeRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetComposeRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_PetDelRelt(MessageBase message)
     {
         CMsg_GTC_PetDelRelt castedMessage = message as CMsg_GTC_PetDelRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetDelRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetEquipRelt(MessageBase message)
     {
         CMsg_GTC_PetEquipRelt castedMessage = message as CMsg_GTC_PetEquipRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetEquipRelt(castedMessage);
         return true;
     }


     /// <summary>
     /// Gift-list and single-gift replies are two classes, CMsg_GTC_PetGetGiftListRelt here and
     /// CMsg_GTC_PetGetGiftRelt below, so a list never reaches the single-gift Process method
     /// through these handlers.
     /// </summary>
     public bool Handle_CMsg_GTC_PetGetGiftListRelt(MessageBase message)
     {
         CMsg_GTC_PetGetGiftListRelt castedMessage = message as CMsg_GTC_PetGetGiftListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetGetGiftListRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_PetGetGiftRelt(MessageBase message)
     {
         CMsg_GTC_PetGetGiftRelt castedMessage = message as CMsg_GTC_PetGetGiftRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetGetGiftRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetListRelt(MessageBase message)
     {
         CMsg_GTC_PetListRelt castedMessage = message as CMsg_GTC_PetListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetListRelt(castedMessage);
         return true;
     }


     /// <summary>
     /// Accepts CMsg_GTC_PetOpenGrilRelt under that exact name, which the handler and
     /// ProcessCMsg_GTC_PetOpenGrilRelt repeat.
     /// </summary>
     public bool Handle_CMsg_GTC_PetOpenGrilRelt(MessageBase message)
     {
         CMsg_GTC_PetOpenGrilRelt castedMessage = message as CMsg_GTC_PetOpenGrilRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetOpenGrilRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_PetPosRelt(MessageBase message)
     {
         CMsg_GTC_PetPosRelt castedMessage = message as CMsg_GTC_PetPosRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetPosRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetTrainningRelt(MessageBase message)
     {
         CMsg_GTC_PetTrainningRelt castedMessage = message as CMsg_GTC_PetTrainningRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetTrainningRelt(castedMessage);
         return true;
     }


     /// <summary>
     /// Starts four handlers for classes with Fashion in the name: buy, failure, list and up. A
     /// failure reply has its own class and handler, so nothing here turns a buy reply into a
     /// failure or the reverse.
     /// </summary>
     public bool Handle_CMsg_GTC_BuyFashionRelt(MessageBase message)
     {
         CMsg_GTC_BuyFashionRelt castedMessage = message as CMsg_GTC_BuyFashionRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BuyFashionRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_FashionFailureRelt(MessageBase message)
     {
         CMsg_GTC_FashionFailureRelt castedMessage = message as CMsg_GTC_FashionFailureRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FashionFailureRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_FashionListRelt(MessageBase message)
     {
         CMsg_GTC_FashionListRelt castedMessage = message as CMsg_GTC_FashionListRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FashionListRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_FashionUpRelt(MessageBase message)
     {
         CMsg_GTC_FashionUpRelt castedMessage = message as CMsg_GTC_FashionUpRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_FashionUpRelt(castedMessage);
         return true;
     }

     /// <summary>
     /// Accepts CMsg_GTC_PetInfomationRelt. It sits apart from the other Pet handlers but follows
     /// the same steps; where a handler appears in this class has no effect on dispatch.
     /// </summary>
     public bool Handle_CMsg_GTC_PetInfomationRelt(MessageBase message)
     {
         CMsg_GTC_PetInfomationRelt castedMessage = message as CMsg_GTC_PetInfomationRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetInfomationRelt(castedMessage);
         return true;
     }


     public bool Handle_CMsg_GTC_PetForgotSkillRelt(MessageBase message)
     {
         CMsg_GTC_PetForgotSkillRelt castedMessage = message as CMsg_GTC_PetForgotSkillRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetForgotSkillRelt(castedMessage);
         return true;
     }

     /// <summary>
     /// Accepts CMsg_GTC_EquipFastResoleRelt only. Example: a CMsg_GTC_EquipResoleRelt offered here
     /// returns false unless it derives from this class.
     /// </summary>
     public bool Handle_CMsg_GTC_EquipFastResoleRelt(MessageBase message)
     {
         CMsg_GTC_EquipFastResoleRelt castedMessage = message as CMsg_GTC_EquipFastResoleRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_EquipFastResoleRelt(castedMessage);
         return true;
     }

     public bool Handle_CMsg_GTC_PetFindItemRelt(MessageBase message)
     {
         CMsg_GTC_PetFindItemRelt castedMessage = message as CMsg_GTC_PetFindItemRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PetFindItemRelt(castedMessage);
         return true;
     }

    /// <summary>
    /// Accepts CMsg_GTC_GetRankNumRelt. The rank classes BossRankRelt and TryRankRelt are separate
    /// types with their own handlers.
    /// </summary>
    public bool Handle_CMsg_GTC_GetRankNumRelt(MessageBase message)
    {
        CMsg_GTC_GetRankNumRelt castedMessage = message as CMsg_GTC_GetRankNumRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetRankNumRelt(castedMessage);
        return true;
    }
	
	
	
	
	
	
	//////////////////ChatServert/////////////////
	
	 public bool Handle_CMsg_GTC_ChatServerAddressRelt(MessageBase message)
    {
        // Although it sits under the ChatServert banner, this handler accepts
        // CMsg_GTC_ChatServerAddressRelt with the GTC prefix. The handlers after it accept classes
        // with the CHTC prefix instead.
        CMsg_GTC_ChatServerAddressRelt castedMessage = message as CMsg_GTC_ChatServerAddressRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ChatServerAddressRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_CHTC_GetChatTextRelt. The CHTC classes go through the same cast-then-dispatch
    /// steps as the GTC ones, and the shown code applies no other rule to them.
    /// </summary>
    public bool Handle_CMsg_CHTC_GetChatTextRelt(MessageBase message)
    {
        CMsg_CHTC_GetChatTextRelt castedMessage = message as CMsg_CHTC_GetChatTextRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_GetChatTextRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_CHTC_EnterChatSvrRelt(MessageBase message)
    {
        CMsg_CHTC_EnterChatSvrRelt castedMessage = message as CMsg_CHTC_EnterChatSvrRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_EnterChatSvrRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_CHTC_GetPlayerTextRelt. A GTC chat class such as CMsg_GTC_GetChatMsgRelt is
    /// rejected here unless it derives from this class.
    /// </summary>
    public bool Handle_CMsg_CHTC_GetPlayerTextRelt(MessageBase message)
    {
        CMsg_CHTC_GetPlayerTextRelt castedMessage = message as CMsg_CHTC_GetPlayerTextRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_GetPlayerTextRelt(castedMessage);
        return true;
    }


    /// <summary>
    /// CMsg_CHTC_PrivateChat and CMsg_CHTC_PrivateChatRelt, handled further down, are two distinct
    /// classes with separate Process methods. This method accepts only the one without the suffix.
    /// </summary>
    public bool Handle_CMsg_CHTC_PrivateChat(MessageBase message)
    {
        CMsg_CHTC_PrivateChat castedMessage = message as CMsg_CHTC_PrivateChat;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_PrivateChat(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_CHTC_TransChat, another CHTC class without the Relt suffix, and forwards it to
    /// ProcessCMsg_CHTC_TransChat.
    /// </summary>
    public bool Handle_CMsg_CHTC_TransChat(MessageBase message)
    {
        CMsg_CHTC_TransChat castedMessage = message as CMsg_CHTC_TransChat;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_TransChat(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_CHTC_PrivateChatRelt. Example: a CMsg_CHTC_PrivateChat offered here gives false
    /// unless that class derives from CMsg_CHTC_PrivateChatRelt.
    /// </summary>
    public bool Handle_CMsg_CHTC_PrivateChatRelt(MessageBase message)
    {
        CMsg_CHTC_PrivateChatRelt castedMessage = message as CMsg_CHTC_PrivateChatRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_CHTC_PrivateChatRelt(castedMessage);
        return true;
    }
	
	
	/// <summary>
	/// PingZan replies come as four classes: award, plain, and a Notice form of each. Each has its
	/// own handler, so a notice is never forwarded to the non-notice Process method through these
	/// methods unless the classes are related.
	/// </summary>
	public bool Handle_CMsg_GTC_PingZanAwardRelt(MessageBase message)
    {
        CMsg_GTC_PingZanAwardRelt castedMessage = message as CMsg_GTC_PingZanAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PingZanAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_PingZanRelt(MessageBase message)
    {
        CMsg_GTC_PingZanRelt castedMessage = message as CMsg_GTC_PingZanRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_PingZanRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_NoticePingZanAwardRelt only. It does not fall back to the plain award
    /// handler above when the cast fails; it simply returns false.
    /// </summary>
    public bool Handle_CMsg_GTC_NoticePingZanAwardRelt(MessageBase message)
    {
        CMsg_GTC_NoticePingZanAwardRelt castedMessage = message as CMsg_GTC_NoticePingZanAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_NoticePingZanAwardRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_NoticePingZanRelt(MessageBase message)
    {
        CMsg_GTC_NoticePingZanRelt castedMessage = message as CMsg_GTC_NoticePingZanRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_NoticePingZanRelt(castedMessage);
        return true;
    }
	
	/// <summary>
	/// Invite replies use three classes: the list, code activation and award. This handler accepts
	/// only CMsg_GTC_InviteListRelt and passes it on unchanged.
	/// </summary>
	public bool Handle_CMsg_GTC_InviteListRelt(MessageBase message)
    {
        CMsg_GTC_InviteListRelt castedMessage = message as CMsg_GTC_InviteListRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_InviteListRelt(castedMessage);
        return true;
    }

    /// <summary>
    /// Accepts CMsg_GTC_ActivateInviteCodeRelt. The message is forwarded whole, so the handler
    /// reads no code value it may carry.
    /// </summary>
    public bool Handle_CMsg_GTC_ActivateInviteCodeRelt(MessageBase message)
    {
        CMsg_GTC_ActivateInviteCodeRelt castedMessage = message as CMsg_GTC_ActivateInviteCodeRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_ActivateInviteCodeRelt(castedMessage);
        return true;
    }

    public bool Handle_CMsg_GTC_GetInviteAwardRelt(MessageBase message)
    {
        CMsg_GTC_GetInviteAwardRelt castedMessage = message as CMsg_GTC_GetInviteAwardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_GetInviteAwardRelt(castedMessage);
        return true;
    }
	
	 /// <summary>
	 /// Accepts CMsg_GTC_MonthCardRelt. The tab and space indentation here has no effect; the
	 /// method compiles and runs the same as the others.
	 /// </summary>
	 public bool Handle_CMsg_GTC_MonthCardRelt(MessageBase message)
    {
        CMsg_GTC_MonthCardRelt castedMessage = message as CMsg_GTC_MonthCardRelt;
        if (castedMessage == null)
        {
            return false;
        }

        NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_MonthCardRelt(castedMessage);
        return true;
    }
	
	 /// <summary>
	 /// Accepts CMsg_GTC_BringCrystalRelt, the last handler in the class. It is a separate type
	 /// from CMsg_GTC_BringGoldRelt, so each reaches only its own Process method.
	 /// </summary>
	 public bool Handle_CMsg_GTC_BringCrystalRelt(MessageBase message)
     {
         CMsg_GTC_BringCrystalRelt castedMessage = message as CMsg_GTC_BringCrystalRelt;
         if (castedMessage == null)
         {
             return false;
         }

         NetworkHandlerRegistry.Instance.ProcessCMsg_GTC_BringCrystalRelt(castedMessage);
         return true;
     }
	
	

}
