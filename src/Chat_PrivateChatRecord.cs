/*
 * Keeps private chat history on disk as one text file per partner name under
 * Application.persistentDataPath, one message per line. A singleton component on a GameObject
 * created on first use holds the logic, and Awake sets the folder path. Before each append, the
 * folder is held to 20 .txt files and the partner's file to 20 lines. GetRecordFile turns a name
 * into a full path, and each public method returns early when it yields null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class Chat_PrivateChatRecord : UnityEngine.MonoBehaviour
{
    static Chat_PrivateChatRecord chatRecordInstance;
    private string playerName;
    private string content;
    private string filePath;
    /// <summary>
    /// fileMax caps the .txt files in the folder and lineDataMax caps the lines per file; both are
    /// 20.
    /// </summary>
    private int fileMax = 20;
    private int lineDataMax = 20;

    public static Chat_PrivateChatRecord Instance
    {
        get
        {
            // Created on first use on a new GameObject named ChatRecordInstance. AddComponent runs
            // Awake before returning, so filePath is already set when the instance is handed out.
            if (chatRecordInstance == null)
            {
                chatRecordInstance = new UnityEngine.GameObject("ChatRecordInstance").AddComponent<Chat_PrivateChatRecord>();
            }
            return chatRecordInstance;
        }
    }

    public string PlayerName
    {
        get
        {
            return playerName;
        }
        set
        {
            playerName = value;
        }
    }

    public string Content
    {
        get { return content; }
        set { content = value; }
    }

    public ArrayList GetChatRecordByPlayerName(string playerName)
    {
        // Returns null for a rejected name or a failed open, an empty list when the file does not
        // exist yet, and otherwise every line in file order.
        ArrayList recordList = new ArrayList();
        string file = GetRecordFile(playerName);
        if (file == null)
        {
            return null;
        }
        FileInfo t = new FileInfo(file);
        //存在该玩家的聊天记录文件
        if (t.Exists)
        {
            Debuger.Deb.Log("存在该玩家的聊天记录文件");
            StreamReader sr = null;
            try
            {
                sr = File.OpenText(file);
            }
            catch (Exception)
            {
                return null;
            }
            string line;
            while ((line = sr.ReadLine()) != null)
            {
                recordList.Add(line);
            }
            sr.Close();
            sr.Dispose();
        }
        return recordList;
    }

    /// <summary>
    /// 写入聊天记录 
    /// ——单机
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="content"></param>
    public void WriteInChatRecordByPlayerName(string playerName, string content)
    {
        PlayerName = playerName;
        Content = content;

        string file = GetRecordFile(playerName);
        if (file == null)
        {
            return;
        }

        //检测聊天文件数量
        CheckChatRecordFileCount();
        //检测聊天内容文件行数
        CheckChatRecordLineCount(playerName);

        StreamWriter sw = null;
        FileInfo t = new FileInfo(file);
        if (!t.Exists)
        {
            Debuger.Deb.Log("不存在该文件");
            try
            {
                sw = t.CreateText();
            }
            catch (Exception)
            {
                Debuger.Deb.Log("创建聊天文件失败!!");
            }
        }
        else
        {
            Debuger.Deb.Log("存在该文件");
            try
            {
                sw = t.AppendText();
            }
            catch (Exception)
            {
                Debuger.Deb.Log("追加内容创建流时失败!!");
            }
        }
        if (sw != null)
        {
            sw.WriteLine(content);
            sw.Close();
            sw.Dispose();
        }
    }

    private void CheckChatRecordFileCount()
    {
        // When the folder already holds fileMax or more .txt files, they are sorted with
        // MelreriaTools.FilesQuickSortByCreateTime and every file from index fileMax - 1 onward is
        // deleted, leaving 19. For example, with 20 files only index 19 is deleted. A failed
        // delete is logged and the loop continues.
        string[] names = Directory.GetFiles(filePath, "*.txt");
        Debuger.Deb.Log("文件数量：" + names.Length);
        if (names.Length >= fileMax)
        {
            DirectoryInfo folder = new DirectoryInfo(filePath);
            FileInfo[] files = folder.GetFiles("*.txt");
            MelreriaTools.FilesQuickSortByCreateTime(files, 0, files.Length - 1);
            for (int i = 0; i < files.Length; i++)
            {
				Debuger.Deb.Log("文件:" + files[i].Name);
                if (i >= fileMax - 1)
                {
					Debuger.Deb.Log("删除了文件:" + files[i].Name);
                    try
                    {
                        files[i].Delete();
                    }
                    catch (Exception)
                    {
						Debuger.Deb.Log("删除文件时失败!!");
                    }
                }
            }
        }
    }

    private string GetRecordFile(string playerName)
    {
        // Builds filePath + name + ".txt" as a full path and returns null unless its directory is
        // exactly the record folder, compared ordinally after trailing separators are trimmed. A
        // name such as "../x" resolves one folder up and is rejected, and so is a name that
        // contains a separator.
        string file = Path.GetFullPath(filePath + playerName + ".txt");
        string folder = Path.GetFullPath(filePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        if (!string.Equals(Path.GetDirectoryName(file), folder, StringComparison.Ordinal))
        {
            return null;
        }
        return file;
    }

    private void CheckChatRecordLineCount(string playerName)
    {
        string file = GetRecordFile(playerName);
        if (file == null)
        {
            return;
        }
        FileInfo t = new FileInfo(file);
        if (t.Exists)
        {
            using (StreamReader sr = t.OpenText())
            {
                string s = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();
                //替换输入的换行符
                s = s.Replace("\r\n", "\n");
                //去除末尾的换行符
                s = s.Remove(s.Length - 1);
                string[] lineDatas = s.Split(new char[] { '\n' });
                // With the trailing newline removed, a file of 20 written lines splits into 20
                // parts. At lineDataMax or more, the file is emptied and rewritten from the second
                // part on, dropping only the first line; for example, 20 lines become 19 before
                // the caller appends one.
                if (lineDatas.Length >= lineDataMax)
                {
                    File.WriteAllText(file, string.Empty);
                    using (StreamWriter sw_t = t.AppendText())
                    {
                        for (int i = 1; i < lineDatas.Length; i++)
                        {
                            sw_t.WriteLine(lineDatas[i]);
                        }
                        s = string.Empty;
                        lineDatas = null;
                    }
                }
            }
        }
    }

    void Awake()
    {
        // The trailing '/' lets GetRecordFile and CheckChatRecordFileCount use filePath directly
        // as a folder prefix.
        filePath = UnityEngine.Application.persistentDataPath + "/";
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
