// Stand-in for the UI plug-in: a row of a UIScrollList; a tap selects it in its list.
public class UIListItem : UIButton, IUIListObject
{
	public int data;
	UIScrollList list;

	public object Data
	{
		get { return data; }
		set { data = System.Convert.ToInt32(value); }
	}

	public void SetList(UIScrollList list)
	{
		this.list = list;
	}

	protected override void OnTap()
	{
		if (list != null)
			list.DidSelect(this);
	}
}
