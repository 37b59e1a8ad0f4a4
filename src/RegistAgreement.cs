/*
 * Sizes a scroll-list item to its text. Awake measures the text's existing collider. The first
 * call to either wrap-end handler adds a BoxCollider to the text and sizes the item from it. It
 * then adds the item to the list and hides the original text.
 */
using UnityEngine;

public class RegistAgreement : MonoBehaviour {
	public  UIScrollList            list;
	public  TextMesh                text;
	private UIListItem              item;
	public  Vector3                 tempVec;

    /// <summary>
    /// These are static, so every instance shares them; after one instance sets a flag, that
    /// handler does nothing on any instance.
    /// </summary>
    static public bool isCreateFirst    = false;
    static public bool isCreateSecond   = false;
    
    public  bool                    isFirst;

    void Awake()
    {
        // This needs the text to already have a collider. The height is padded by 3%.
        tempVec = text.gameObject.collider.bounds.size;
        item = gameObject.GetComponent<UIListItem>();
        item.width = tempVec.x;
        item.height = tempVec.y * 1.03f; 
    }

	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	}

    public void     WrapLineEndHandleFirst(int wrapLineCount)
    {
        Debuger.Deb.Log(wrapLineCount);
        if(!isCreateFirst)
        {
         
            
            // Each handler adds a new collider here and takes the wrapped size from its bounds.
            // The width is then fixed at 400 and the height is padded by 26%.
            Collider wrappedCollider = (Collider)text.gameObject.AddComponent(typeof(BoxCollider));
            tempVec = wrappedCollider.bounds.size;
            item = gameObject.GetComponent<UIListItem>();
            item.width = 400;
            item.height = tempVec.y * 1.26f;


            list.CreateItem(item.gameObject);
            text.gameObject.SetActive(false);

            isCreateFirst = true;
        }
       
     
     }

    /// <summary>
    /// This is the same as WrapLineEndHandleFirst, but it is guarded by isCreateSecond instead.
    /// </summary>
    public void WrapLineEndHandleSecond(int wrapLineCount)
    {
        Debuger.Deb.Log(wrapLineCount);
        if (!isCreateSecond)
        {
            //  创建这块显示内容
            Collider wrappedCollider = (Collider)text.gameObject.AddComponent(typeof(BoxCollider));
            tempVec = wrappedCollider.bounds.size;
            item = gameObject.GetComponent<UIListItem>();
            item.width = 400;
            item.height = tempVec.y * 1.26f;


            list.CreateItem(item.gameObject);
            text.gameObject.SetActive(false);

            isCreateSecond = true;
        }


    }
}
