/*
 * On Start, reads Sheet1 of the .xls file at Application.dataPath plus path through the Excel ODBC
 * driver into a DataTable, then passes cells to the addString callback row by row.
 */
using System.Data;
using System.Data.Odbc;
using UnityEngine;

public class ExcelManager : MonoBehaviour
{
    //数据库链接
	public string path = "";
	private DataTable dtYourData = new DataTable("YourData2");


	/// <summary>
	/// 回调
	/// </summary>
	public delegate void AddString(int index,string str);
	/// <summary>
	/// Must be assigned before Start runs; when it is null, an error is logged for every cell
	/// instead.
	/// </summary>
	public AddString addString;

	/// <summary>
	/// Number of leading columns sent per row, so it must not exceed the sheet's column count. For
	/// example, count 2 over 3 rows gives 6 calls, with column indexes 0,1,0,1,0,1.
	/// </summary>
	public int count = 1;

    // Use this for initialization
    void Start ()
    {
		readXLS(Application.dataPath+path);
    }
	
	// Update is called once per frame
	void Update ()
    {
	}

	/// <summary>
	/// 读取数据
	/// </summary>
	/// <param name="filetoread">Filetoread.</param>
	private void readXLS(string filetoread)
    {
        string sConnectionString = "Driver={Microsoft Excel Driver (*.xls)}; DriverId=790; Dbq="+filetoread+";";
        Debug.Log(sConnectionString);
        
        string sheetName = "SELECT * FROM ["+"Sheet1"+"$]";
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
				for (int j = 0; j < count; j++)
				{
					if(addString != null){	
						addString(j,dtYourData.Rows[i][dtYourData.Columns[j].ColumnName].ToString());
					}
					else{
						Debuger.Deb.LogError("addString Function is empty");
					}
				}
			}
        }
    }
}
