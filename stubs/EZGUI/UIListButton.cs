// Stand-in for the UI plug-in: a button row of a UIScrollList.
public class UIListButton : UIListItem
{
}
