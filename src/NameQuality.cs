/*
 * Shows an item name in the colour of its quality. Each quality level has its own text object, and
 * only the matching one is made visible and given the name.
 */
using UnityEngine;

public class NameQuality : MonoBehaviour {

	public GameObject m_grey;
	public GameObject m_green;
	public GameObject m_blue;
	public GameObject m_purple;
	public GameObject m_gold;
	
	void SetVis(int quality,string name){
		// 1 is grey, 2 green, 3 blue, 4 purple and 5 gold. Quality 0 hides every object and blanks
		// all texts. Any other value changes nothing, so the previous name stays visible.
		switch (quality)
		{
		case 0:
			m_grey.SetActive(false);
			m_green.SetActive(false);
			m_blue.SetActive(false);
			m_purple.SetActive(false);
			m_gold.SetActive(false);
			m_grey.GetComponent<TextMesh>().text = string.Empty;
			m_green.GetComponent<TextMesh>().text = string.Empty;
			m_blue.GetComponent<TextMesh>().text = string.Empty;
			m_purple.GetComponent<TextMesh>().text = string.Empty;
			m_gold.GetComponent<TextMesh>().text = string.Empty;

			break;
		case 1:
			m_grey.SetActive(true);
			m_green.SetActive(false);
			m_blue.SetActive(false);
			m_purple.SetActive(false);
			m_gold.SetActive(false);
			m_grey.GetComponent<TextMesh>().text = name;
			break;
		case 2:
			m_grey.SetActive(false);
			m_green.SetActive(true);
			m_blue.SetActive(false);
			m_purple.SetActive(false);
			m_gold.SetActive(false);
			m_green.GetComponent<TextMesh>().text = name;
			break;
		case 3:
			m_grey.SetActive(false);
			m_green.SetActive(false);
			m_blue.SetActive(true);
			m_purple.SetActive(false);
			m_gold.SetActive(false);
			m_blue.GetComponent<TextMesh>().text = name;
			break;
		case 4:
			m_grey.SetActive(false);
			m_green.SetActive(false);
			m_blue.SetActive(false);
			m_purple.SetActive(true);
			m_gold.SetActive(false);
			m_purple.GetComponent<TextMesh>().text = name;
			break;
		case 5:
			m_grey.SetActive(false);
			m_green.SetActive(false);
			m_blue.SetActive(false);
			m_purple.SetActive(false);
			m_gold.SetActive(true);
			m_gold.GetComponent<TextMesh>().text = name;
			break;
		default:
			break;
		}
		
	}

	/// <summary>
	/// Public entry point; SetVis does the work.
	/// </summary>
	public void SetBg(int quality,string name){
		SetVis(quality,name);
	}
}
