/// <summary>
/// Moves one card from startPos to choosePos at 500 units per second. If this card is chosen, it
/// stops there and reports its id to the parent CardCtrl. Otherwise it starts nextThing and carries
/// on to endPos, then jumps back to startPos. This chains the cards into a rolling sequence.
/// </summary>
public class OneThingCtrl : UnityEngine.MonoBehaviour
{
	public CardCtrl cardCtrl;
	public int group;
	public int id;
	public bool isChoose;
	public OneThingCtrl nextThing;
	public bool isChooseStop;
	public UnityEngine.Transform startPos;
	public UnityEngine.Transform choosePos;
	public UnityEngine.Transform endPos;
	public bool isStart;
	private UnityEngine.Transform targetPos;
	private bool flag = true;

	public OneThingCtrl()
	{
	}

	public void StartMove()
	{
		if (SoundsCtrl.Instance != null)
		{
			SoundsCtrl.Instance.PlayCardSound();
		}
		base.gameObject.SetActive(true);
		isStart = true;
		// flag is false once the card has passed choosePos, so restarting it mid-journey also
		// restarts the next card.
		if (!flag && nextThing != null)
		{
			nextThing.StartMove();
		}
	}

	private void Start()
	{
		cardCtrl = base.transform.parent.GetComponent<CardCtrl>();
		base.transform.position = startPos.position;
	}

	private void OnEnable()
	{
		// When the card is enabled again while stopped as the chosen card of the player's group,
		// it reports the stop to CardCtrl again.
		if (PlayerDataCtrl.Instance.typeId == group && isChoose && isChooseStop)
		{
			cardCtrl.CardStop(id);
		}
	}

	private void Update()
	{
		if (isStart)
		{
			isChooseStop = false;
			if (flag)
			{
				base.transform.position = UnityEngine.Vector3.MoveTowards(base.transform.position, choosePos.position, UnityEngine.Time.deltaTime * 500f);
				if (base.transform.position == choosePos.position)
				{
					flag = false;
					if (isChoose)
					{
						isStart = false;
						isChooseStop = true;
						cardCtrl.CardStop(id);
					}
					else if (nextThing != null)
					{
						nextThing.StartMove();
					}
				}
			}
			else
			{
				base.transform.position = UnityEngine.Vector3.MoveTowards(base.transform.position, endPos.position, UnityEngine.Time.deltaTime * 500f);
				if (base.transform.position == endPos.position)
				{
					// Resets for the next pass, so a later StartMove begins again from startPos.
					flag = true;
					base.transform.position = startPos.position;
					isStart = false;
				}
			}
		}
	}
}
