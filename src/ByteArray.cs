using System;

/// <summary>
/// Byte buffer with a read offset and a write offset; values go in and out little-endian. This
/// base is linear: writes stop at the array end. CircleByteArray wraps both offsets instead. A read
/// that has too few bytes consumes nothing and returns false, and a write that has too little room
/// writes nothing and returns false, so a message is never half read or half written.
/// </summary>
public class ByteArray
{
	protected byte[] _buffer;
	protected int _readOffset;
	protected int _writeOffset;
	protected int _readableLength;

	public ByteArray(int size)
	{
		_buffer = new byte[size];
	}

	public void Reset()
	{
		_readOffset = 0;
		_writeOffset = 0;
		_readableLength = 0;
	}

	public byte[] GetBuffer()
	{
		return _buffer;
	}

	public int GetBufferLength()
	{
		return _buffer.Length;
	}

	public int GetReadOffset()
	{
		return _readOffset;
	}

	public int GetWriteOffset()
	{
		return _writeOffset;
	}

	public int GetReadableLength()
	{
		return _readableLength;
	}

	public bool IsReadable(int size)
	{
		return _readableLength >= size;
	}

	/// <summary>
	/// Room left for writing: here the bytes after the write offset.
	/// </summary>
	public virtual int GetWritableLength()
	{
		return _buffer.Length - _writeOffset;
	}

	/// <summary>
	/// Maps an offset that may run past the array end back into the array. Identity here.
	/// </summary>
	protected virtual int Wrap(int offset)
	{
		return offset;
	}

	/// <summary>
	/// Commits size bytes that were put straight into GetBuffer() at the write offset.
	/// </summary>
	public void IncReadableSize(int size)
	{
		_writeOffset = Wrap(_writeOffset + size);
		_readableLength += size;
	}

	/// <summary>
	/// Drops size bytes from the read side, e.g. after they were sent from GetBuffer().
	/// </summary>
	public void DecReadableSize(int size)
	{
		_readOffset = Wrap(_readOffset + size);
		_readableLength -= size;
	}

	bool Put(ulong value, int size)
	{
		if (GetWritableLength() < size)
			return false;
		for (int i = 0; i < size; i++)
			_buffer[Wrap(_writeOffset + i)] = (byte)(value >> (8 * i));
		IncReadableSize(size);
		return true;
	}

	bool Get(int size, out ulong value)
	{
		value = 0;
		if (!IsReadable(size))
			return false;
		for (int i = 0; i < size; i++)
			value |= (ulong)_buffer[Wrap(_readOffset + i)] << (8 * i);
		DecReadableSize(size);
		return true;
	}

	public virtual bool WriteData(byte inValue)
	{
		return Put(inValue, 1);
	}

	public virtual bool WriteData(sbyte inValue)
	{
		return Put((ulong)inValue, 1);
	}

	public virtual bool WriteData(Int16 inValue)
	{
		return Put((ulong)inValue, 2);
	}

	public virtual bool WriteData(UInt16 inValue)
	{
		return Put(inValue, 2);
	}

	public virtual bool WriteData(Int32 inValue)
	{
		return Put((ulong)inValue, 4);
	}

	public virtual bool WriteData(UInt32 inValue)
	{
		return Put(inValue, 4);
	}

	public virtual bool WriteData(Int64 inValue)
	{
		return Put((ulong)inValue, 8);
	}

	public virtual bool WriteData(UInt64 inValue)
	{
		return Put(inValue, 8);
	}

	public virtual bool WriteData(float inValue)
	{
		return Put((uint)BitConverter.ToInt32(BitConverter.GetBytes(inValue), 0), 4);
	}

	public virtual bool WriteData(byte[] inValue, int size)
	{
		if (GetWritableLength() < size)
			return false;
		for (int i = 0; i < size; i++)
			_buffer[Wrap(_writeOffset + i)] = inValue[i];
		IncReadableSize(size);
		return true;
	}

	public virtual bool ReadData(ref byte outValue)
	{
		ulong v;
		if (!Get(1, out v))
			return false;
		outValue = (byte)v;
		return true;
	}

	public virtual bool ReadData(ref sbyte outValue)
	{
		ulong v;
		if (!Get(1, out v))
			return false;
		outValue = (sbyte)v;
		return true;
	}

	public virtual bool ReadData(ref Int16 outValue)
	{
		ulong v;
		if (!Get(2, out v))
			return false;
		outValue = (Int16)v;
		return true;
	}

	public virtual bool ReadData(ref UInt16 outValue)
	{
		ulong v;
		if (!Get(2, out v))
			return false;
		outValue = (UInt16)v;
		return true;
	}

	public virtual bool ReadData(ref Int32 outValue)
	{
		ulong v;
		if (!Get(4, out v))
			return false;
		outValue = (Int32)v;
		return true;
	}

	public virtual bool ReadData(ref UInt32 outValue)
	{
		ulong v;
		if (!Get(4, out v))
			return false;
		outValue = (UInt32)v;
		return true;
	}

	public virtual bool ReadData(ref Int64 outValue)
	{
		ulong v;
		if (!Get(8, out v))
			return false;
		outValue = (Int64)v;
		return true;
	}

	public virtual bool ReadData(ref UInt64 outValue)
	{
		ulong v;
		if (!Get(8, out v))
			return false;
		outValue = v;
		return true;
	}

	public virtual bool ReadData(ref float outValue)
	{
		ulong v;
		if (!Get(4, out v))
			return false;
		outValue = BitConverter.ToSingle(BitConverter.GetBytes((uint)v), 0);
		return true;
	}

	public virtual bool ReadData(byte[] outValue, int size)
	{
		if (!IsReadable(size))
			return false;
		for (int i = 0; i < size; i++)
			outValue[i] = _buffer[Wrap(_readOffset + i)];
		DecReadableSize(size);
		return true;
	}
}
