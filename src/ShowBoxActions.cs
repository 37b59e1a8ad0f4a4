/*
 * Animates a popup by scaling it: every enable starts it at zero and grows it to full size.
 * CloseBox shrinks it back to zero, then either hides this object or destroys the one passed in.
 */
using UnityEngine;

public class ShowBoxActions : MonoBehaviour {
    public float speed=10;
    bool isTryOpen;

    bool isTryClose;

    GameObject tempBox;

    void Awake()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
    }
	// Use this for initialization
	void Start () {
	}

    void Init()
    {
        gameObject.transform.localScale = new Vector3(0, 0, 0);
        isTryOpen = true;
        isTryClose = false;
    }

    public void CloseBox(GameObject tempBox)
    {
        isTryClose = true;
        this.tempBox = tempBox;
    }
    void OnEnable()
    {
        Init();
    }
	// Update is called once per frame
	void Update () {
        if (isTryOpen)
        {
            // MoveTowards limits each step by vector length. Going from zero to one is a length of
            // about 1.73, so at speed 10 the open takes roughly 0.17 seconds.
            gameObject.transform.localScale = Vector3.MoveTowards(gameObject.transform.localScale, Vector3.one, Time.deltaTime * speed);
            if (gameObject.transform.localScale == Vector3.one)
            {
                isTryOpen = false;
            }
        }
        if (isTryClose)
        {
            gameObject.transform.localScale = Vector3.MoveTowards(gameObject.transform.localScale, Vector3.zero, Time.deltaTime * speed);
            if (gameObject.transform.localScale == Vector3.zero)
            {
                isTryClose = false;
                // A null argument just deactivates the box, ready to reopen through OnEnable.
                // Otherwise the passed object is destroyed, and this one stays active at zero
                // scale.
                if (tempBox == null)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    Destroy(tempBox);
                }
                
            }
        }
	}

    void OnDisable()
    {
    }
}
