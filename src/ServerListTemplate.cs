/*
 * Plain data record with numeric, byte and string fields and no methods.
 */
using UnityEngine;
public class ServerListTemplate
{
    public uint ID;
    public string ip;
    public uint port;
    public byte state;
    public string name;
    public string url;
}
