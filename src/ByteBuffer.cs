/*
 * Writes values into a byte array and reads them back. The parameterless constructor sets only the
 * writer, so it makes a write-only buffer. The byte-array constructor sets only the reader, so it
 * makes a read-only buffer. The data carries no type tags, so a reader must call the Read methods
 * in the same order, and with the same types, that the writer used.
 */
using System.IO;
using System.Text;

/// <summary>
/// The packet buffer that NetworkManager sends and receives: basic types little-endian, a string
/// as its UTF-8 length (ushort) then its bytes.
/// </summary>
public class ByteBuffer
{
	MemoryStream stream;
	BinaryWriter writer;
	BinaryReader reader;

	public ByteBuffer()
	{
		stream = new MemoryStream();
		writer = new BinaryWriter(stream);
	}

	public ByteBuffer(byte[] data)
	{
		// A null array gives an empty buffer, so the first read on it throws EndOfStreamException.
		stream = new MemoryStream(data ?? new byte[0]);
		reader = new BinaryReader(stream);
	}

	public void Close()
	{
		if (writer != null)
		{
			writer.Close();
		}
		if (reader != null)
		{
			reader.Close();
		}
		stream.Close();
		writer = null;
		reader = null;
	}

	public void WriteByte(byte v) { writer.Write(v); }
	public void WriteShort(short v) { writer.Write(v); }
	public void WriteInt(int v) { writer.Write(v); }
	public void WriteLong(long v) { writer.Write(v); }
	public void WriteFloat(float v) { writer.Write(v); }
	public void WriteDouble(double v) { writer.Write(v); }

	public void WriteString(string v)
	{
		// The prefix counts UTF-8 bytes, not characters: "héllo" is 6 bytes, written as 06 00
		// followed by those bytes. A null string is written as an empty one, 00 00.
		byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
		writer.Write((ushort)bytes.Length);
		writer.Write(bytes);
	}

	public byte ReadByte() { return reader.ReadByte(); }
	public short ReadShort() { return reader.ReadInt16(); }
	public int ReadInt() { return reader.ReadInt32(); }
	public long ReadLong() { return reader.ReadInt64(); }
	public float ReadFloat() { return reader.ReadSingle(); }
	public double ReadDouble() { return reader.ReadDouble(); }

	public string ReadString()
	{
		int length = reader.ReadUInt16();
		return Encoding.UTF8.GetString(reader.ReadBytes(length));
	}

	public byte[] ToBytes()
	{
		if (writer != null)
		{
			writer.Flush();
		}
		return stream.ToArray();
	}
}
