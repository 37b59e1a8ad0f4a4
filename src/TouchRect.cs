using UnityEngine;

/// <summary>
/// Swipe area for the world map. Z and X keys stand in for swipes in the editor.
/// </summary>
public class TouchRect : MonoBehaviour {

    public MapsCtrl mapsCtrl;

    public Camera camera;

    public int width;

    public int height;
    private Rect rect;
    private Parts parts;
	private enum Parts
	{
		part1,
		part2,
		
	}
	// Use this for initialization
	void Start () {
        rect = new Rect();
        // The centre is placed half a size below and left of the transform, so the transform marks
        // the top-right corner. width / 2 uses integer division. The size is set first, as the
        // centre is placed by it.
        rect.width = width;
        rect.height = height;
        rect.center = new Vector2(transform.position.x - width / 2, transform.position.y - height / 2);
    }
	
	// Update is called once per frame
	void Update () 
	{		
        if (Input.touchCount > 0)
        {
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector3 touch1 = camera.ScreenToWorldPoint(Input.GetTouch(0).position);

				if ( touch1.x > rect.xMin && touch1.x < rect.xMax && touch1.y > rect.yMin && touch1.y < rect.yMax)
				{
					Vector2 result1 = Input.GetTouch(0).deltaPosition;

					// Only horizontal moves over 5 pixels in a frame count; a swipe to the left
					// goes to the next map.
					if (result1.x < -5)
					{
						mapsCtrl.MapMove(true);
					}
					else if (result1.x > 5)
					{
						mapsCtrl.MapMove(false);
					}
				}
			}
                                   
            
		}

        if (Input.GetKeyUp(KeyCode.Z))
        {
            mapsCtrl.MapMove(false);
        }

        if (Input.GetKeyUp(KeyCode.X))
        {
            mapsCtrl.MapMove(true);
        }
    }

    public Rect GetTouchRect()
    {
        rect = new Rect();
        rect.width = width;
        rect.height = height;
        rect.center = new Vector2(transform.position.x - width / 2, transform.position.y - height / 2);

        return rect;
    }
}
