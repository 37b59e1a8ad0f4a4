/*
 * Loads rows of general tuning values from XML and serves them by ID. XMLReader hands each row
 * node to ParameterTemplate_DataSet.ParseNode, which looks up every child element by name,
 * converts its text to the type of the matching ParameterTemplate field and stores the finished
 * row under its ID. GetTemplate reads from that dictionary, so it finds only rows whose ParseNode
 * call ran through to the end. A row is only as complete as its parse: one bad or missing cell
 * leaves the whole row out.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
/// <summary>
/// One row of general tuning values read from XML. Fields are untyped by meaning, so each field's
/// type must match how ParseNode reads it: uint, float or string.
/// </summary>
public class ParameterTemplate
{
    /// <summary>
    /// The dictionary key. Zero is an ordinary key like any other, so a row with ID 0 can be stored
    /// and looked up.
    /// </summary>
    public uint ID;
    /// <summary>
    /// Parameter1 to Parameter9 are read with uint.Parse.
    /// </summary>
    public uint Parameter1;
    public uint Parameter2;
    public uint Parameter3;
    public uint Parameter4;
    public uint Parameter5;
    public uint Parameter6;
    public uint Parameter7;
    public uint Parameter8;
    public uint Parameter9;
    /// <summary>
    /// Parameter10 to Parameter25 are floats, read with the invariant culture.
    /// </summary>
    public float Parameter10;
    public float Parameter11;
    public float Parameter12;
    public float Parameter13;
    public float Parameter14;
    public float Parameter15;
    public float Parameter16;
    public float Parameter17;
    public float Parameter18;
    public float Parameter19;
    public float Parameter20;
    public float Parameter21;
    public float Parameter22;
    public float Parameter23;
    public float Parameter24;
    public float Parameter25;
    /// <summary>
    /// Parameter26 to Parameter30 go back to uint.
    /// </summary>
    public uint Parameter26;
    public uint Parameter27;
    public uint Parameter28;
    public uint Parameter29;
    public uint Parameter30;
    /// <summary>
    /// Parameter31 to Parameter33 are floats.
    /// </summary>
    public float Parameter31;
    public float Parameter32;
    public float Parameter33;
    /// <summary>
    /// Parameter34 to Parameter51 are uint.
    /// </summary>
    public uint Parameter34;
    public uint Parameter35;
    public uint Parameter36;
    public uint Parameter37;
    public uint Parameter38;
    public uint Parameter39;
    public uint Parameter40;
    public uint Parameter41;
    public uint Parameter42;
    public uint Parameter43;
    public uint Parameter44;
    public uint Parameter45;
    public uint Parameter46;
    public uint Parameter47;
    public uint Parameter48;
    public uint Parameter49;
    public uint Parameter50;
    public uint Parameter51;
    /// <summary>
    /// A single float among uint neighbours, easy to miss when editing the sheet or the parse
    /// calls.
    /// </summary>
    public float Parameter52;
    /// <summary>
    /// Parameter53 to Parameter67 are uint.
    /// </summary>
    public uint Parameter53;
    public uint Parameter54;
    public uint Parameter55;
    public uint Parameter56;
    public uint Parameter57;
    public uint Parameter58;
    public uint Parameter59;
    public uint Parameter60;
    public uint Parameter61;
    public uint Parameter62;
    public uint Parameter63;
    public uint Parameter64;
    public uint Parameter65;
    public uint Parameter66;
    public uint Parameter67;
    /// <summary>
    /// Parameter68 to Parameter72 are floats.
    /// </summary>
    public float Parameter68;
    public float Parameter69;
    public float Parameter70;
    public float Parameter71;
    public float Parameter72;
    /// <summary>
    /// Parameter73 to Parameter76 are uint.
    /// </summary>
    public uint Parameter73;
    public uint Parameter74;
    public uint Parameter75;
    public uint Parameter76;
    /// <summary>
    /// Parameter77 to Parameter91 hold raw text. They stay null only on a template that ParseNode
    /// did not fill.
    /// </summary>
    public string Parameter77;
    public string Parameter78;
    public string Parameter79;
    public string Parameter80;
    public string Parameter81;
    public string Parameter82;
    public string Parameter83;
    public string Parameter84;
    public string Parameter85;
    public string Parameter86;
    public string Parameter87;
    public string Parameter88;
    public string Parameter89;
    public string Parameter90;
    public string Parameter91;
    /// <summary>
    /// Parameter92 to Parameter120 are uint, the last block. Counted over all 120 parameters, there
    /// are 80 uint, 25 float and 15 string fields.
    /// </summary>
    public uint Parameter92;
    public uint Parameter93;
    public uint Parameter94;
    public uint Parameter95;
    public uint Parameter96;
    public uint Parameter97;
    public uint Parameter98;
    public uint Parameter99;
    public uint Parameter100;
    public uint Parameter101;
    public uint Parameter102;
    public uint Parameter103;
    public uint Parameter104;
    public uint Parameter105;
    public uint Parameter106;
    public uint Parameter107;
    public uint Parameter108;
    public uint Parameter109;
    public uint Parameter110;
    public uint Parameter111;
    public uint Parameter112;
    public uint Parameter113;
    public uint Parameter114;
    public uint Parameter115;
    public uint Parameter116;
    public uint Parameter117;
    public uint Parameter118;
    public uint Parameter119;
    public uint Parameter120;
}
/// <summary>
/// Holds ParameterTemplate rows keyed by ID. XMLReader calls ParseNode once per row node.
/// </summary>
public class ParameterTemplate_DataSet : XMLReader
{
    /// <summary>
    /// Keyed by ID, so each row in the file needs a distinct ID or loading stops at the repeat.
    /// </summary>
    Dictionary<uint, ParameterTemplate> DataSet = new Dictionary<uint, ParameterTemplate>();
    /// <summary>
    /// Returns null for an unknown ID rather than throwing, so callers must check before reading
    /// fields.
    /// </summary>
    public ParameterTemplate GetTemplate(uint key)
    {
        // The check is needed because the dictionary indexer throws KeyNotFoundException for an
        // absent key.
        if (DataSet.ContainsKey(key))
        {
            // This is the stored instance itself. A caller that writes to its fields changes the
            // row for every later lookup.
            return DataSet[key];
        }
        // This null also comes back for every ID before any rows have been parsed.
        return null;
    }
    /// <summary>
    /// Builds one row from a node. Every child element named below must be present: indexing a
    /// missing element yields null, and reading InnerText from it throws.
    /// </summary>
    public override void ParseNode(XmlNode node)
    {
        // The row is added to the set only at the end of the method, so an exception in any field
        // below leaves this row out entirely.
        ParameterTemplate tempObj = new ParameterTemplate();
        // uint.Parse throws on empty text, a minus sign or non-numeric text, so a blank cell fails
        // the whole load rather than defaulting to zero.
        tempObj.ID = uint.Parse(node["ID"].InnerText);
        // The default integer style accepts surrounding whitespace, so " 12 " reads as 12. "1.0"
        // throws, and "4294967296" throws OverflowException.
        tempObj.Parameter1 = uint.Parse(node["Parameter1"].InnerText);
        tempObj.Parameter2 = uint.Parse(node["Parameter2"].InnerText);
        tempObj.Parameter3 = uint.Parse(node["Parameter3"].InnerText);
        tempObj.Parameter4 = uint.Parse(node["Parameter4"].InnerText);
        tempObj.Parameter5 = uint.Parse(node["Parameter5"].InnerText);
        tempObj.Parameter6 = uint.Parse(node["Parameter6"].InnerText);
        tempObj.Parameter7 = uint.Parse(node["Parameter7"].InnerText);
        tempObj.Parameter8 = uint.Parse(node["Parameter8"].InnerText);
        tempObj.Parameter9 = uint.Parse(node["Parameter9"].InnerText);
        // float.Parse uses the invariant culture, so "1.5" reads as expected whatever the device's
        // decimal separator is.
        tempObj.Parameter10 = float.Parse(node["Parameter10"].InnerText, CultureInfo.InvariantCulture);
        // float.Parse also allows thousands separators by default. Under the invariant culture the
        // separator is a comma, so "1,5" reads as 15, not 1.5.
        tempObj.Parameter11 = float.Parse(node["Parameter11"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter12 = float.Parse(node["Parameter12"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter13 = float.Parse(node["Parameter13"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter14 = float.Parse(node["Parameter14"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter15 = float.Parse(node["Parameter15"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter16 = float.Parse(node["Parameter16"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter17 = float.Parse(node["Parameter17"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter18 = float.Parse(node["Parameter18"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter19 = float.Parse(node["Parameter19"].InnerText, CultureInfo.InvariantCulture);
        // A float keeps about seven significant digits, so a cell of 16777217 comes back as
        // 16777216.
        tempObj.Parameter20 = float.Parse(node["Parameter20"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter21 = float.Parse(node["Parameter21"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter22 = float.Parse(node["Parameter22"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter23 = float.Parse(node["Parameter23"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter24 = float.Parse(node["Parameter24"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter25 = float.Parse(node["Parameter25"].InnerText, CultureInfo.InvariantCulture);
        // The types switch back and forth between uint and float across the ranges below. A column
        // moved in the sheet must also change its parse call here and its field type above.
        tempObj.Parameter26 = uint.Parse(node["Parameter26"].InnerText);
        // Assigning uint.Parse to a float field still compiles through the implicit conversion,
        // but then "0.5" throws. The reverse, float.Parse into a uint field, fails to compile.
        tempObj.Parameter27 = uint.Parse(node["Parameter27"].InnerText);
        tempObj.Parameter28 = uint.Parse(node["Parameter28"].InnerText);
        tempObj.Parameter29 = uint.Parse(node["Parameter29"].InnerText);
        tempObj.Parameter30 = uint.Parse(node["Parameter30"].InnerText);
        // Floats start again here. A cell written as an integer, such as "3", still parses.
        tempObj.Parameter31 = float.Parse(node["Parameter31"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter32 = float.Parse(node["Parameter32"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter33 = float.Parse(node["Parameter33"].InnerText, CultureInfo.InvariantCulture);
        // Back to uint for Parameter34 to Parameter51.
        tempObj.Parameter34 = uint.Parse(node["Parameter34"].InnerText);
        tempObj.Parameter35 = uint.Parse(node["Parameter35"].InnerText);
        tempObj.Parameter36 = uint.Parse(node["Parameter36"].InnerText);
        tempObj.Parameter37 = uint.Parse(node["Parameter37"].InnerText);
        tempObj.Parameter38 = uint.Parse(node["Parameter38"].InnerText);
        tempObj.Parameter39 = uint.Parse(node["Parameter39"].InnerText);
        tempObj.Parameter40 = uint.Parse(node["Parameter40"].InnerText);
        tempObj.Parameter41 = uint.Parse(node["Parameter41"].InnerText);
        tempObj.Parameter42 = uint.Parse(node["Parameter42"].InnerText);
        tempObj.Parameter43 = uint.Parse(node["Parameter43"].InnerText);
        tempObj.Parameter44 = uint.Parse(node["Parameter44"].InnerText);
        tempObj.Parameter45 = uint.Parse(node["Parameter45"].InnerText);
        tempObj.Parameter46 = uint.Parse(node["Parameter46"].InnerText);
        tempObj.Parameter47 = uint.Parse(node["Parameter47"].InnerText);
        tempObj.Parameter48 = uint.Parse(node["Parameter48"].InnerText);
        tempObj.Parameter49 = uint.Parse(node["Parameter49"].InnerText);
        tempObj.Parameter50 = uint.Parse(node["Parameter50"].InnerText);
        tempObj.Parameter51 = uint.Parse(node["Parameter51"].InnerText);
        // The one float in this run; its neighbours on both sides use uint.Parse.
        tempObj.Parameter52 = float.Parse(node["Parameter52"].InnerText, CultureInfo.InvariantCulture);
        // uint resumes through Parameter67.
        tempObj.Parameter53 = uint.Parse(node["Parameter53"].InnerText);
        tempObj.Parameter54 = uint.Parse(node["Parameter54"].InnerText);
        tempObj.Parameter55 = uint.Parse(node["Parameter55"].InnerText);
        tempObj.Parameter56 = uint.Parse(node["Parameter56"].InnerText);
        tempObj.Parameter57 = uint.Parse(node["Parameter57"].InnerText);
        tempObj.Parameter58 = uint.Parse(node["Parameter58"].InnerText);
        tempObj.Parameter59 = uint.Parse(node["Parameter59"].InnerText);
        tempObj.Parameter60 = uint.Parse(node["Parameter60"].InnerText);
        tempObj.Parameter61 = uint.Parse(node["Parameter61"].InnerText);
        tempObj.Parameter62 = uint.Parse(node["Parameter62"].InnerText);
        tempObj.Parameter63 = uint.Parse(node["Parameter63"].InnerText);
        tempObj.Parameter64 = uint.Parse(node["Parameter64"].InnerText);
        tempObj.Parameter65 = uint.Parse(node["Parameter65"].InnerText);
        tempObj.Parameter66 = uint.Parse(node["Parameter66"].InnerText);
        tempObj.Parameter67 = uint.Parse(node["Parameter67"].InnerText);
        // Parameter68 to Parameter72 are parsed as floats with the invariant culture.
        tempObj.Parameter68 = float.Parse(node["Parameter68"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter69 = float.Parse(node["Parameter69"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter70 = float.Parse(node["Parameter70"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter71 = float.Parse(node["Parameter71"].InnerText, CultureInfo.InvariantCulture);
        tempObj.Parameter72 = float.Parse(node["Parameter72"].InnerText, CultureInfo.InvariantCulture);
        // Parameter73 to Parameter76 are the last uint values before the string block.
        tempObj.Parameter73 = uint.Parse(node["Parameter73"].InnerText);
        tempObj.Parameter74 = uint.Parse(node["Parameter74"].InnerText);
        tempObj.Parameter75 = uint.Parse(node["Parameter75"].InnerText);
        tempObj.Parameter76 = uint.Parse(node["Parameter76"].InnerText);
        // String columns are taken verbatim with no parsing, so an empty cell becomes an empty
        // string, not null.
        tempObj.Parameter77 = node["Parameter77"].InnerText;
        // InnerText is taken untrimmed and joins the text of any child nodes, so spaces or nested
        // markup inside a cell end up in the value.
        tempObj.Parameter78 = node["Parameter78"].InnerText;
        tempObj.Parameter79 = node["Parameter79"].InnerText;
        tempObj.Parameter80 = node["Parameter80"].InnerText;
        tempObj.Parameter81 = node["Parameter81"].InnerText;
        tempObj.Parameter82 = node["Parameter82"].InnerText;
        tempObj.Parameter83 = node["Parameter83"].InnerText;
        tempObj.Parameter84 = node["Parameter84"].InnerText;
        // Nothing here checks the length or content of the strings; each one is stored exactly as
        // read.
        tempObj.Parameter85 = node["Parameter85"].InnerText;
        tempObj.Parameter86 = node["Parameter86"].InnerText;
        tempObj.Parameter87 = node["Parameter87"].InnerText;
        tempObj.Parameter88 = node["Parameter88"].InnerText;
        tempObj.Parameter89 = node["Parameter89"].InnerText;
        tempObj.Parameter90 = node["Parameter90"].InnerText;
        tempObj.Parameter91 = node["Parameter91"].InnerText;
        // Numeric columns resume here. Their values must fit uint, from 0 to 4294967295.
        tempObj.Parameter92 = uint.Parse(node["Parameter92"].InnerText);
        // Parameter93 to Parameter120 are all uint and follow the same whitespace and overflow
        // rules as the first block.
        tempObj.Parameter93 = uint.Parse(node["Parameter93"].InnerText);
        tempObj.Parameter94 = uint.Parse(node["Parameter94"].InnerText);
        tempObj.Parameter95 = uint.Parse(node["Parameter95"].InnerText);
        tempObj.Parameter96 = uint.Parse(node["Parameter96"].InnerText);
        tempObj.Parameter97 = uint.Parse(node["Parameter97"].InnerText);
        tempObj.Parameter98 = uint.Parse(node["Parameter98"].InnerText);
        tempObj.Parameter99 = uint.Parse(node["Parameter99"].InnerText);
        tempObj.Parameter100 = uint.Parse(node["Parameter100"].InnerText);
        tempObj.Parameter101 = uint.Parse(node["Parameter101"].InnerText);
        tempObj.Parameter102 = uint.Parse(node["Parameter102"].InnerText);
        tempObj.Parameter103 = uint.Parse(node["Parameter103"].InnerText);
        tempObj.Parameter104 = uint.Parse(node["Parameter104"].InnerText);
        tempObj.Parameter105 = uint.Parse(node["Parameter105"].InnerText);
        tempObj.Parameter106 = uint.Parse(node["Parameter106"].InnerText);
        // A negative value in any of these cells throws, even "-0".
        tempObj.Parameter107 = uint.Parse(node["Parameter107"].InnerText);
        tempObj.Parameter108 = uint.Parse(node["Parameter108"].InnerText);
        tempObj.Parameter109 = uint.Parse(node["Parameter109"].InnerText);
        tempObj.Parameter110 = uint.Parse(node["Parameter110"].InnerText);
        tempObj.Parameter111 = uint.Parse(node["Parameter111"].InnerText);
        tempObj.Parameter112 = uint.Parse(node["Parameter112"].InnerText);
        tempObj.Parameter113 = uint.Parse(node["Parameter113"].InnerText);
        tempObj.Parameter114 = uint.Parse(node["Parameter114"].InnerText);
        tempObj.Parameter115 = uint.Parse(node["Parameter115"].InnerText);
        tempObj.Parameter116 = uint.Parse(node["Parameter116"].InnerText);
        tempObj.Parameter117 = uint.Parse(node["Parameter117"].InnerText);
        tempObj.Parameter118 = uint.Parse(node["Parameter118"].InnerText);
        tempObj.Parameter119 = uint.Parse(node["Parameter119"].InnerText);
        // This is the last field read. Only after it does the row reach the dictionary.
        tempObj.Parameter120 = uint.Parse(node["Parameter120"].InnerText);
        // Dictionary.Add throws ArgumentException on a repeated ID. The rows parsed before it stay
        // loaded.
        DataSet.Add(tempObj.ID, tempObj);
    }
}
