/// <summary>
/// Base for the table loaders. Load parses XML text into one static XmlDocument shared by every
/// subclass, then hands each entry element to the subclass's ParseNode. The document's resolver is
/// set to null, so external resources are not fetched.
/// </summary>
public abstract class XMLReader
{
    private static System.Xml.XmlDocument _xmlDoc = null;

    public abstract void ParseNode(System.Xml.XmlNode node);

    protected XMLReader()
    {
    }

    public void Load(string xmlName)
    {
        // LoadXml takes the argument as XML text and replaces whatever the shared document held
        // before.
        XMLReader.GetInstanceGS().LoadXml(xmlName);

        System.Xml.XmlNodeList nodeList = XMLReader.GetInstanceGS().GetElementsByTagName("entry");
        
        foreach (System.Xml.XmlNode node in nodeList)
        {
            // An entry with no child nodes ends the whole load, and any later entries are skipped.
            if (!node.HasChildNodes)
            {
                return;
            }
            this.ParseNode(node);
        }
    }

    private static System.Xml.XmlDocument GetInstanceGS()
    {
        if (_xmlDoc == null)
        {
            _xmlDoc = new System.Xml.XmlDocument();
            _xmlDoc.XmlResolver = null;
        }

        return _xmlDoc;
    }
}
