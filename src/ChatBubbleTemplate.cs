/*
 * Keeps chat-bubble rows keyed by a byte ChatBubbleID, each with a byte count and four text IDs.
 * ParseNode builds one row from an XML node, and GetTemplate finds it, returning null when the ID
 * is absent.
 */
using System.Collections.Generic;
using System.Xml;

public class ChatBubbleTemplate
{
    public byte ChatBubbleID;
    public byte ChatBubbleNUM;
    public uint Text1ID;
    public uint Text2ID;
    public uint Text3ID;
    public uint Text4ID;
}

public class ChatBubbleTemplate_DataSet : XMLReader
{
    /// <summary>
    /// KEY（唯一）
    /// </summary>
    private Dictionary<byte, ChatBubbleTemplate> DataSet = new Dictionary<byte, ChatBubbleTemplate>();

    public ChatBubbleTemplate GetTemplate(byte key)
    {
        if (DataSet.ContainsKey(key))
        {
            return DataSet[key];
        }

        return null;
    }

    public override void ParseNode(XmlNode node)
    {
        ChatBubbleTemplate toAdd = new ChatBubbleTemplate();
        // Both byte columns limit values to 0–255; a larger number makes byte.Parse throw, so at
        // most 256 distinct keys fit.
        toAdd.ChatBubbleID = byte.Parse(node["ChatBubbleID"].InnerText);
        toAdd.ChatBubbleNUM = byte.Parse(node["ChatBubbleNUM"].InnerText);
        toAdd.Text1ID = uint.Parse(node["Text1ID"].InnerText);
        toAdd.Text2ID = uint.Parse(node["Text2ID"].InnerText);
        toAdd.Text3ID = uint.Parse(node["Text3ID"].InnerText);
        toAdd.Text4ID = uint.Parse(node["Text4ID"].InnerText);
        DataSet.Add(toAdd.ChatBubbleID, toAdd);
    }
}
