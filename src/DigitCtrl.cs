using UnityEngine;

public class DigitCtrl : MonoBehaviour
{
    /// <summary>
    /// Expects exactly ten entries, one per digit 0 to 9.
    /// </summary>
    public GameObject[] m_digit = new GameObject[10];

	// Use this for initialization
	void Start ()
    {
	
	}

    /// <summary>
    /// Shows only the entry for digit. Any value outside 0 to 9 hides all of them.
    /// </summary>
    public void SetView(int digit)
    {
        for (int i = 0; i < 10; i++)
        {
            if (i == digit)
            {
                m_digit[i].SetActive(true);
            }
            else
            {
                m_digit[i].SetActive(false);
            }
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
