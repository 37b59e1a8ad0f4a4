/// <summary>
/// Result codes of the quick-buy reply (CMsg_GTC_QuickBuyRelt.m_uResult); the other quick-buy
/// dialogs test the same codes as the literals 0, 1 and 2.
/// </summary>
public enum EQuickBuyResult
{
	EQuickBuyResult_Failed = 0,
	EQuickBuyResult_Ok = 1,
	EQuickBuyResult_WrongCostDiamonds = 2,
}
