using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// A tab-separated text table: the first line names the fields, each further line is a record.
/// Records and fields are counted from 0.
/// </summary>
public class TableUtil
{
	string[] fields = new string[0];
	readonly List<string[]> records = new List<string[]>();

	/// <summary>Reads the table from text; empty text gives false.</summary>
	public bool OpenFromData(string data)
	{
		fields = new string[0];
		records.Clear();
		if (string.IsNullOrEmpty(data))
		{
			return false;
		}
		string[] lines = data.TrimStart('\uFEFF').Split('\n');
		foreach (string raw in lines)
		{
			string line = raw.TrimEnd('\r');
			if (line.Length == 0)
			{
				continue;
			}
			if (fields.Length == 0)
			{
				fields = line.Split('\t');
			}
			else
			{
				records.Add(line.Split('\t'));
			}
		}
		return fields.Length > 0;
	}

	/// <summary>Reads the table from a file: the path as given, else under Utils.ConfigPath()
	/// with ".txt" added. A missing file gives false.</summary>
	public bool OpenFromTXT(string path)
	{
		string file = File.Exists(path) ? path : Utils.ConfigPath() + path + ".txt";
		return File.Exists(file) && OpenFromData(File.ReadAllText(file));
	}

	public bool OpenFromMemory(byte[] data)
	{
		return data != null && OpenFromData(Encoding.UTF8.GetString(data));
	}

	/// <summary>The cell of that record and field; null outside the table.</summary>
	public string GetValue(int record, int field)
	{
		if (record < 0 || record >= records.Count || field < 0 || field >= fields.Length)
		{
			return null;
		}
		string[] cells = records[record];
		return field < cells.Length ? cells[field] : "";
	}

	/// <summary>The name of the field at that index.</summary>
	public string GetColumn(int field)
	{
		return field >= 0 && field < fields.Length ? fields[field] : null;
	}

	public int GetRecordsNum()
	{
		return records.Count;
	}

	public int GetFieldsNum()
	{
		return fields.Length;
	}
}
