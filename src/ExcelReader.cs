/*
 * On Start, empties the chinese and english lists of the given TextManager and refills them from
 * Sheet1 of Texts.xls via the Excel ODBC driver. Column 1 goes into chinese and column 2 into
 * english, so list positions follow row order.
 */
using System.Data;
using System.Data.Odbc;
using UnityEngine;

public class ExcelReader : MonoBehaviour 
{
	public TextManager tm;
	private DataTable dtYourData = new DataTable("YourData");
	private string str = "";
	
	void Start () 
	{
		tm.chinese.Clear();
		tm.english.Clear();
		readXLS(Application.dataPath+"/Resource/Excels/Texts.xls");

		// Shown by OnGUI; this needs at least three rows and three columns, or the indexers throw.
		str = "" + dtYourData.Rows[2][dtYourData.Columns[2].ColumnName].ToString();
	} 

	void Update () {
	}

	void OnGUI()
	{
		GUILayout.Label(str);
	}

	private void readXLS(string filetoread)
	{
		string sConnectionString = "Driver={Microsoft Excel Driver (*.xls)}; DriverId=790; Dbq=" + filetoread + ";";
		string sheetName = "SELECT * FROM [" + "Sheet1" + "$]";
		OdbcConnection Excel_OdbcConnection = new OdbcConnection(sConnectionString);
		OdbcCommand Excel_OdbcCommand = new OdbcCommand(sheetName, Excel_OdbcConnection);
		Excel_OdbcConnection.Open();
		OdbcDataReader Excel_OdbcDataReader = Excel_OdbcCommand.ExecuteReader();
		dtYourData.Load(Excel_OdbcDataReader);
		Excel_OdbcDataReader.Close();
		Excel_OdbcConnection.Close();
		if (dtYourData.Rows.Count > 0)
		{
            for (int i = 0; i < dtYourData.Rows.Count; i++)
			{
				string str1 = dtYourData.Columns[0].ColumnName + " : " + dtYourData.Rows[i][dtYourData.Columns[0].ColumnName].ToString();
				string str2 = dtYourData.Rows[i][dtYourData.Columns[1].ColumnName].ToString();
				string str3 = dtYourData.Rows[i][dtYourData.Columns[2].ColumnName].ToString();
				
				// Row i of the sheet lands at index i in both lists, since both were emptied in
				// Start.
				tm.chinese.Add(str2);
				tm.english.Add(str3);
			}
		}
	}
}
