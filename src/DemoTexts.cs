using UnityEngine;
/// <summary>
/// 数据读表test
/// </summary>
public class DemoTexts : MonoBehaviour
{
	public string text = null;
	public TextMesh demo;
	public TextMesh demo2;
	public TextMesh demo3;
	private int k = 0;





	// Use this for initialization
	void Start()
	{

	}
	/// <summary>
	/// 测试字符串里是否有汉字
	/// </summary>
	/// <param name="words"></param>
	/// <returns></returns>
	public bool WordsIScn(string words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			string content = words.Substring(i, 1);
			// Encoding.Default depends on the platform's code page, so whether a character counts
			// as multi-byte is different from one machine to another.
			byte[] ch = System.Text.Encoding.Default.GetBytes(content);
			if (ch.Length > 1)
			{
				demo2.text = "中文";
				return true;

			}

		}
		// The counter only goes up for strings with no multi-byte characters.
		k++;
		demo3.text = k.ToString();
		return false;
	}
	/// <summary>
	/// 空格判断
	/// </summary>
	/// <param name="words"></param>
	/// <returns></returns>
	public bool Space(string words)
	{
		for (int i = 0; i < words.Length; i++)
		{
			string content = words.Substring(i, 1);
			if (content == " ")
			{
				return true;
			}

		}
		return false;
	}
	/// <summary>
	/// 截取指定数值的字
	/// </summary>
	/// <param name="words"></param>
	/// <param name="num"></param>
	/// <returns></returns>
	public string GetStringInNum(string words, int num)//(I18N)
	{
		string content = words;
		byte[] ch = System.Text.Encoding.Default.GetBytes(words);
		if (ch.Length > num)
		{
			// The string is cut by bytes, not characters, so a cut in the middle of a multi-byte
			// character can leave a broken last character.
			content = System.Text.Encoding.Default.GetString(ch, 0, num);

		}
		return content;
	}

	// Update is called once per frame
	void Update()
	{
		// This runs every frame and shows how many bytes one Chinese character takes under the
		// default encoding.
		demo.text = System.Text.Encoding.Default.GetBytes("阿").Length.ToString();


	}
}
