/// <summary>
/// Ring buffer of a fixed capacity. Both offsets wrap modulo the capacity, so the free room is the
/// capacity minus the unread bytes, and a typed value may straddle the physical end of the array
/// (ByteArray copies byte by byte through Wrap). SocketWapper moves raw socket bytes in at most two
/// pieces around that end.
/// </summary>
public class CircleByteArray : ByteArray
{
	public CircleByteArray(int size) : base(size)
	{
	}

	public override int GetWritableLength()
	{
		return _buffer.Length - _readableLength;
	}

	protected override int Wrap(int offset)
	{
		return offset % _buffer.Length;
	}
}
