/*
 * Base for network messages that holds a 16-bit length and message ID and reads or writes typed
 * values through the ByteArray in _dataPipe. Every ReadData and WriteData overload forwards to
 * that pipe and returns its success flag, so _dataPipe must be set before any of them is called.
 * Strings travel as fixed-size, zero-padded UTF-8 fields: WriteData(string, size) pads or cuts the
 * text to exactly size bytes, and ReadData(ref string, size) reads the same size and drops
 * everything from the first zero character on.
 */
using System;
using System.Text;


public abstract class MessageBase
{
    /// <summary>
    /// Four bytes, the combined size of the two UInt16 fields usLen and usMsgID.
    /// </summary>
    const int HEAD_LENGTH = 4;
    public UInt16  usLen;				
    public UInt16  usMsgID;

    protected ByteArray  _dataPipe;

    public abstract int  GetLength();

    public abstract int  GetBodyLength();

    public abstract string MsgToString();

    public MessageBase(int nMsgID)
    {
        usLen = 0;
        // In the default unchecked context the cast keeps only the low 16 bits, so an ID of 65537
        // becomes 1.
        usMsgID = (UInt16)nMsgID;
    }

    void StringCopyToByteArray(string strSrc, byte[] byDest)
    {
        // Clearing first leaves every byte past the encoded text at zero; "abc" into 8 bytes gives
        // 61 62 63 followed by five zero bytes.
        Array.Clear(byDest, 0, byDest.Length);

        byte[] byTemp = System.Text.Encoding.UTF8.GetBytes(strSrc);
        // Truncation counts bytes, not characters, so longer text is cut at exactly byDest.Length
        // bytes.
        Int32 iCpyLength = Math.Min(byTemp.Length, byDest.Length);

        Array.Copy(byTemp, byDest, iCpyLength);
    }

    public int GetMessageID()
    {
        return usMsgID;
    }

    public static int GetHeadLength()
    {
        return HEAD_LENGTH;
    }

    public bool WriteData(byte inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(sbyte inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(Int16 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(UInt16 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(Int32 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(float inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(UInt32 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(Int64 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(UInt64 inValue)
    {
        return _dataPipe.WriteData(inValue);
    }

    public bool WriteData(byte[] inValue, int size)
    {
        return _dataPipe.WriteData(inValue, size);
    }

    public bool ReadData(ref byte outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref sbyte outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref Int16 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref UInt16 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref Int32 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref float outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref UInt32 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref Int64 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(ref UInt64 outValue)
    {
        return _dataPipe.ReadData(ref outValue);
    }

    public bool ReadData(byte[] outValue, int size)
    {
        return _dataPipe.ReadData(outValue, size);
    }

    public bool WriteData(string inValue, int size)
    {
        // A null string writes nothing and returns false.
        if (null == inValue)
        {
            NetworkDebug.WriteLine("WriteData:inValue is null");
            return false;
        }

        byte[] byData = new byte[size];
        StringCopyToByteArray(inValue, byData);

        return WriteData(byData, size);
    }

	public bool ReadData(ref string outValue, int size)
	{
        byte[] byData = new byte[size];
        if(!ReadData(byData,size))
        {
            // On a failed read outValue keeps its previous value.
            return false;
        }

        outValue = System.Text.Encoding.UTF8.GetString(byData);
        // The zero padding decodes to '\0' characters, and cutting at the first one turns the
        // 8-byte "abc" field back into "abc".
        int nEnd = outValue.IndexOf('\0');
        if (nEnd >= 0)
        {
            outValue = outValue.Remove(nEnd);
        }
		return true;
	}

}
