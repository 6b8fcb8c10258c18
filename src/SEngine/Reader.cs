/*
 * Loads a key/value save file into memory and serves its values back one at a time. ReadFromFile
 * reads the file text, falling back to a backup copy, and decrypts it if asked. FromString then
 * parses each record into a ReadWriteData keyed by its name in a sorted dictionary. Callers pull
 * values with the typed Read methods, which consume from the front of each per-type queue, so one
 * key's values of one type must be read in the order they were written. The static helpers use the
 * same path resolution and backup naming without touching any instance.
 */
using Microsoft.Xna.Framework;
using SEngine.FileInOut;
using SEngine.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SEngine
{

public class Reader
{
#region Variables

/// <summary>
/// Maps each key to its typed queues, sorted by key. Each constructor either creates it or, through
/// ReadFromFile, replaces it.
/// </summary>
private SortedDictionary<string, ReadWriteData>	m_data							= null;
private bool 									m_isEncryptionDecryptionEnabled	= false;
private string									m_originalFileName				= string.Empty;

/// <summary>
/// Suffix for the backup file. ReadFromFile's fallback and GetBackupFileName both append it, so
/// they always name the same file.
/// </summary>
private static string							m_backupAppend					= "_bk";

#endregion Variables

#region ReadWriteExceptionClass

/// <summary>
/// Carries its own ErrorString and ErrorCode. None of its constructors pass text to the base
/// Exception, so Message stays at the default and callers must read ErrorString.
/// </summary>
public class ReaderWriterIOException : Exception
{
/// <summary>
/// Leaves ErrorString null and ErrorCode at READ_FAIL, the enum's zero value.
/// </summary>
protected internal ReaderWriterIOException()
{

}

/// <summary>
/// A message given without a code is classed as MISC.
/// </summary>
protected internal ReaderWriterIOException(string inError)
{
    ErrorString		= inError;
    ErrorCode		= ReaderWriterIOExceptionType.MISC;
}

protected internal ReaderWriterIOException(string inError, ReaderWriterIOExceptionType inECode)
{
    ErrorString		= inError;
    ErrorCode		= inECode;
}

public

string							ErrorString
                    { get; protected set; }

public ReaderWriterIOExceptionType	ErrorCode
                    { get; protected set; }
}

#endregion ReadWriteExceptionClass

#region Functions

#region Constructors

/// <summary>
/// Starts with no keys; values exist only after FromString or ReadFromFile.
/// </summary>
public		Reader					()
{
m_data = new SortedDictionary<string, ReadWriteData>();
}

/// <summary>
/// All state comes from ReadFromFile, which creates m_data even when no file can be read.
/// </summary>
public		Reader					(string _fileName, bool _isEncryptionDecryptionEnabled)
{
ReadFromFile(_fileName, _isEncryptionDecryptionEnabled);
}

/// <summary>
/// Takes a deep copy, so reading, and thereby consuming, values from either reader leaves the other
/// intact.
/// </summary>
public		Reader					(Reader _rhs)
{
m_data								= _rhs.GetCopyOfAllData();
m_originalFileName					= _rhs.m_originalFileName;
m_isEncryptionDecryptionEnabled		= _rhs.m_isEncryptionDecryptionEnabled;
}

#endregion Constructors

#region Inline

public string		OriginalFileName					{ get { return m_originalFileName; } }
public bool			IsEncryptionDecryptionEnabled		{ get { return m_isEncryptionDecryptionEnabled; } }

#endregion Inline

#region ReadWriteOperations

/// <summary>
/// Loads the named file, or its backup if opening or reading the main file throws, then decrypts if
/// asked and parses through FromString. If both reads fail, no exception escapes and the reader
/// holds no keys. Exceptions from Decrypt or FromString are not caught here.
/// </summary>
public void ReadFromFile(string _fileName, bool _isEncryptionDecryptionEnabled)
{
m_isEncryptionDecryptionEnabled		= _isEncryptionDecryptionEnabled;
m_originalFileName					= _fileName;
// Replaced before reading, so a failed load leaves no keys from a previous file.
m_data								= new SortedDictionary<string, ReadWriteData>();
string content						= string.Empty;

try
{
	using (StreamReader inputFileStream = new StreamReader(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
	{
	content = inputFileStream.ReadToEnd();
	}
}
catch (Exception ex)
{
	// Any failure opening or reading the main file, including its absence, leads to the backup
	// attempt.
	Logger.Print(ex.Message);
	Logger.Log("Reader", ex.Message);

	// The backup name is the original plus m_backupAppend, e.g. save becomes save_bk.
	try
	{
		StringBuilder strbui				= new StringBuilder(m_originalFileName);
		strbui.Append(m_backupAppend);

		using (StreamReader inputFileStream = new StreamReader(FilePathUtils.GetWritableFilePath_Android(strbui.ToString())))
		{
		content = inputFileStream.ReadToEnd();
		}
	}
	catch (Exception)
	{
	Logger.Print(ex.Message);
	Logger.Log("Reader", ex.Message);
	}
}

Logger.Print("Reader::read from file: " + _fileName + ", encrypted name: " + m_originalFileName);

// Empty content skips decryption and parsing, leaving the reader with no keys.
if (string.Empty != content)
{
	if (m_isEncryptionDecryptionEnabled)
	content		= StringCipher.Decrypt(content, PassPhrases.UserPrivateKey);

	FromString(content);
}
}

/// <summary>
/// Records are split on the first character of g_saveLoadObjectDelim, and fields within a record on
/// the first character of g_saveLoadPerQueueDelim. Field 0 is the key, fields 1 to 14 are the
/// counts in the fixed type order, and after them come the values grouped by type in that same
/// order. Parsed records are added to m_data without clearing it first.
/// </summary>
public void FromString(string _content)
{
char[] perQueueSplit						= new char[] { Delimiters.g_saveLoadPerQueueDelim[0] };
char[] perTypeQueueSpit						= new char[] { Delimiters.g_saveLoadObjectDelim[0] };

// Empty records from doubled or trailing separators are dropped here. The field split below keeps
// empty fields, so an empty string value still takes its slot and later positions stay aligned.
string[] allQueues							= _content.Split(perTypeQueueSpit, StringSplitOptions.RemoveEmptyEntries);
for (int i = 0; i < allQueues.Length; i++)
{
	if (string.IsNullOrEmpty(allQueues[i]))
	continue;

	string[] individualData					= allQueues[i].Split(perQueueSplit, StringSplitOptions.None);
	
	string key								= individualData[0];
	// A missing field throws IndexOutOfRangeException and non-numeric text throws FormatException.
	// Neither is caught, so one bad record stops the parse with earlier records already added.
	int countBools							= Convert.ToInt32(individualData[1]);
	int countInts							= Convert.ToInt32(individualData[2]);
	int countLongs							= Convert.ToInt32(individualData[3]);
	int countSBytes							= Convert.ToInt32(individualData[4]);
	int countFloats							= Convert.ToInt32(individualData[5]);
	int countStrings						= Convert.ToInt32(individualData[6]);
	int countUShorts						= Convert.ToInt32(individualData[7]);
	int countUInts							= Convert.ToInt32(individualData[8]);
	int countShorts							= Convert.ToInt32(individualData[9]);
	int countBytes							= Convert.ToInt32(individualData[10]);
	int countChars							= Convert.ToInt32(individualData[11]);
	int countDecimals						= Convert.ToInt32(individualData[12]);
	int countDoubles						= Convert.ToInt32(individualData[13]);
	int countULongs							= Convert.ToInt32(individualData[14]);

	ReadWriteData loadedData				= new ReadWriteData(	countBools,
																	countInts,
																	countLongs,
																	countSBytes,
																	countFloats,
																	countStrings,
																	countUShorts,
																	countUInts,
																	countShorts,
																	countBytes,
																	countChars,
																	countDecimals,
																	countDoubles,
																	countULongs);

	// bool, int, long, sbyte, float, string, ushort, uint, short, byte, char, decimal, double, ulong
	int dataIt								= 14;
	//-----------------------------
	for (int j = 0; j < countBools; j++)
	{
		// dataIt starts at 14, the last count field, and is pre-incremented, so the first value
		// read is field 15. E.g. with a bool count of 1, an int count of 2 and all other counts 0,
		// the bool is field 15 and the ints are fields 16 and 17.
		loadedData.queueOfBools.Add(Writer.StringToBool(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countInts; j++)
	{
		loadedData.queueOfInts.Add(Convert.ToInt32(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countLongs; j++)
	{
		loadedData.queueOfLongs.Add(Convert.ToInt64(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countSBytes; j++)
	{
		loadedData.queueOfSBytes.Add(Convert.ToSByte(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countFloats; j++)
	{
		// Floats, decimals and doubles are parsed with the invariant culture, so a '.' decimal
		// separator is expected whatever the device locale.
		loadedData.queueOfFloats.Add(Convert.ToSingle(individualData[++dataIt], CultureInfo.InvariantCulture));
	}
	//-----------------------------

	for (int j = 0; j < countStrings; j++)
	{
		// Strings are taken verbatim; a string containing either delimiter character would already
		// have been split apart.
		loadedData.queueOfStrings.Add(individualData[++dataIt]);
	}
	//-----------------------------

	for (int j = 0; j < countUShorts; j++)
	{
		loadedData.queueOfUShorts.Add(Convert.ToUInt16(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countUInts; j++)
	{
		loadedData.queueOfUInts.Add(Convert.ToUInt32(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countShorts; j++)
	{
		loadedData.queueOfShorts.Add(Convert.ToInt16(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countBytes; j++)
	{
		loadedData.queueOfBytes.Add(Convert.ToByte(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countChars; j++)
	{
		// Convert.ToChar needs exactly one character, so an empty or longer field throws
		// FormatException.
		loadedData.queueOfChars.Add(Convert.ToChar(individualData[++dataIt]));
	}
	//-----------------------------

	for (int j = 0; j < countDecimals; j++)
	{
		loadedData.queueOfDecimals.Add(Convert.ToDecimal(individualData[++dataIt], CultureInfo.InvariantCulture));
	}
	//-----------------------------

	for (int j = 0; j < countDoubles; j++)
	{
		loadedData.queueOfDoubles.Add(Convert.ToDouble(individualData[++dataIt], CultureInfo.InvariantCulture));
	}
	//-----------------------------

	for (int j = 0; j < countULongs; j++)
	{
		loadedData.queueOfULongs.Add(Convert.ToUInt64(individualData[++dataIt]));
	}
	//-----------------------------

	if (m_data.ContainsKey(key))
	{
	Logger.Print("overriding data because a duplicate key is found: " + key);
	m_data[key]							= loadedData;
	}
	else
	{
	m_data.Add(key, loadedData);
	}
}
}

#endregion ReadWriteOperations

#region LowLevelIntrospection

/// <summary>
/// Total of the values still unread across all keys; it falls as the Read methods consume values.
/// </summary>
public int ElementCount()
{
int count						= 0;

foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
{
	count						+= kvp.Value.queueOfBools.Count;
	count						+= kvp.Value.queueOfInts.Count;
	count						+= kvp.Value.queueOfLongs.Count;
	count						+= kvp.Value.queueOfSBytes.Count;
	count						+= kvp.Value.queueOfFloats.Count;
	count						+= kvp.Value.queueOfStrings.Count;
	count						+= kvp.Value.queueOfUShorts.Count;
	count						+= kvp.Value.queueOfUInts.Count;
	count						+= kvp.Value.queueOfShorts.Count;
	count						+= kvp.Value.queueOfBytes.Count;
	count						+= kvp.Value.queueOfChars.Count;
	count						+= kvp.Value.queueOfDecimals.Count;
	count						+= kvp.Value.queueOfDoubles.Count;
	count						+= kvp.Value.queueOfULongs.Count;
}

return count;
}

/// <summary>
/// Only the fourteen stored types are matched; any other T returns 0.
/// </summary>
public int Count<T>()
{
int count						= 0;
    
if (typeof(T) == typeof(bool))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfBools.Count;
	}
}
else if (typeof(T) == typeof(int))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfInts.Count;
	}
}
else if (typeof(T) == typeof(long))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfLongs.Count;
	}
}
else if (typeof(T) == typeof(sbyte))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfSBytes.Count;
	}
}
else if (typeof(T) == typeof(float))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfFloats.Count;
	}
}
else if (typeof(T) == typeof(string))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfStrings.Count;
	}
}
else if (typeof(T) == typeof(ushort))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfUShorts.Count;
	}
}
else if (typeof(T) == typeof(uint))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfUInts.Count;
	}
}
else if (typeof(T) == typeof(short))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfShorts.Count;
	}
}
else if (typeof(T) == typeof(byte))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfBytes.Count;
	}
}
else if (typeof(T) == typeof(char))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfChars.Count;
	}
}
else if (typeof(T) == typeof(decimal))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfDecimals.Count;
	}
}
else if (typeof(T) == typeof(double))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfDoubles.Count;
	}
}
else if (typeof(T) == typeof(ulong))
{
	foreach(KeyValuePair<string, ReadWriteData> kvp in m_data)
	{
	count						+= kvp.Value.queueOfULongs.Count;
	}
}

return count;
}

#endregion LowLevelIntrospection

#region GettersSetters

/// <summary>
/// Hands out the stored instance itself, not a copy, so consuming or editing through _out changes
/// this reader. On a missing key, _out is left as passed in.
/// </summary>
public ERROR_CODE GetDataBlock(string _key, ref ReadWriteData _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

_out						= m_data[_key];

return ERROR_CODE.SUCCESS;
}

/// <summary>
/// A deep copy: each key gets a copy of its ReadWriteData, so changing either side leaves the other.
/// </summary>
public SortedDictionary<string, ReadWriteData> GetCopyOfAllData()
{
SortedDictionary<string, ReadWriteData> copy = new SortedDictionary<string, ReadWriteData>();
foreach (KeyValuePair<string, ReadWriteData> pair in m_data)
	copy.Add(pair.Key, new ReadWriteData(pair.Value));
return copy;
}

#region Reads

/// <summary>
/// Each Read method returns the oldest remaining value for the key and removes it, so repeated
/// calls walk the values in file order. A missing key returns NO_KEY_FOUND and an empty queue
/// returns NO_VALUE_FOUND, and _out is left unchanged in both cases.
/// </summary>
public ERROR_CODE	ReadBool				(string _key, ref bool _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfBools.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfBools[0];
// RemoveAt(0) shifts the remaining items down, so each read costs time in proportion to what is
// left in that queue.
dataWriter.queueOfBools.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadInt					(string _key, ref int _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfInts.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfInts[0];
dataWriter.queueOfInts.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

/// <summary>
/// Alias of ReadInt; int and Int32 share one queue.
/// </summary>
public ERROR_CODE	ReadInt32				(string _key, ref int _out)
{
return ReadInt(_key, ref _out);
}

public ERROR_CODE	ReadLong				(string _key, ref long _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfLongs.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfLongs[0];
dataWriter.queueOfLongs.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadInt64				(string _key, ref long _out)
{
// Alias of ReadLong, drawing from the same long queue that ReadDateTime uses.
return ReadLong(_key, ref _out);
}


public ERROR_CODE	ReadSByte				(string _key, ref sbyte _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfSBytes.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfSBytes[0];
dataWriter.queueOfSBytes.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadFloat				(string _key, ref float _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfFloats.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfFloats[0];
dataWriter.queueOfFloats.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadString				(string _key, ref string _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfStrings.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfStrings[0];
dataWriter.queueOfStrings.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

/// <summary>
/// Error codes are ignored, so a failed read leaves x at its last value. E.g. with only 2.5 left, X
/// and Y are both 2.5; with no floats left the result is (0, 0).
/// </summary>
public Vector2 ReadVector2(string _key)
{
float x						= 0.0f;
ReadFloat(_key, ref x);

Vector2 ret					= new Vector2();
ret.X						= x;

ReadFloat(_key, ref x);
ret.Y						= x;

return ret;
}

/// <summary>
/// Reads X, Y and Z in that order, with the same carry-over of x when a read fails.
/// </summary>
public Vector3 ReadVector3(string _key)
{
float x						= 0.0f;
ReadFloat(_key, ref x);

Vector3 ret					= new Vector3();
ret.X						= x;

ReadFloat(_key, ref x);
ret.Y						= x;

ReadFloat(_key, ref x);
ret.Z						= x;

return ret;
}

public ERROR_CODE	ReadUShort				(string _key, ref ushort _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfUShorts.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfUShorts[0];
dataWriter.queueOfUShorts.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

/// <summary>
/// The long is taken as ticks. A missing value gives 0 ticks, which is DateTime.MinValue, and a
/// stored value outside the DateTime range throws ArgumentOutOfRangeException.
/// </summary>
public DateTime ReadDateTime(string _key)
{
long raw					= 0;
ReadLong(_key, ref raw);

return new DateTime(raw);
}

public ERROR_CODE	ReadUInt				(string _key, ref uint _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfUInts.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfUInts[0];
dataWriter.queueOfUInts.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadShort				(string _key, ref short _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfShorts.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfShorts[0];
dataWriter.queueOfShorts.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadByte				(string _key, ref byte _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfBytes.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfBytes[0];
dataWriter.queueOfBytes.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadChar				(string _key, ref char _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfChars.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfChars[0];
dataWriter.queueOfChars.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadDecimal				(string _key, ref decimal _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfDecimals.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfDecimals[0];
dataWriter.queueOfDecimals.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadDouble				(string _key, ref double _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfDoubles.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfDoubles[0];
dataWriter.queueOfDoubles.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

public ERROR_CODE	ReadULong				(string _key, ref ulong _out)
{
if (!m_data.ContainsKey(_key))
	return ERROR_CODE.NO_KEY_FOUND;

ReadWriteData dataWriter	= m_data[_key];

if (dataWriter.queueOfULongs.Count == 0)
	return ERROR_CODE.NO_VALUE_FOUND;

_out						= dataWriter.queueOfULongs[0];
dataWriter.queueOfULongs.RemoveAt(0);

return ERROR_CODE.SUCCESS;
}

#endregion Reads

#endregion GettersSetters

#region IsAsyncFileLoaded

/// <summary>
/// Returns at once when Flags.PlatformUsesAsyncSaveLoad is false and throws when it is true, so no
/// asynchronous load is ever started here.
/// </summary>
public static void BeginAsyncFileLoad(string FileName)
{
if (!Flags.PlatformUsesAsyncSaveLoad)
{
	return;
}

throw (new System.Exception("ASync Load not supported or implemented on this platform"));
}

public static bool GetIsAsyncFileLoadedFinish()
{
// Do not change this!
// Any files being synced async directly need to immediately return here too!

return true;
}

#endregion IsAsyncFileLoaded

#region FileUtils

/// <summary>
///
/// Simple function to avoid us ever breaking the logic of how we save the backup file for a given file
/// </summary>
public static string GetBackupFileName(string _fileName)
{
// E.g. save gives save_bk, the same name ReadFromFile falls back to.
return new StringBuilder(_fileName).Append(m_backupAppend).ToString();
}

/// <summary>
/// Any exception while resolving the path or checking it is reported as the file not existing.
/// </summary>
public static bool DoesFileExist(string _fileName)
{
try
{
	return File.Exists(FilePathUtils.GetWritableFilePath_Android(_fileName));
}
catch (Exception)
{
return false;
}
}

/// <summary>
/// Failures are swallowed; File.Delete itself does not throw when the file is absent.
/// </summary>
public static void DeleteFile(string _fileName)
{
try
{
	File.Delete(FilePathUtils.GetWritableFilePath_Android(_fileName));
}
catch (Exception)
{
}
}

#endregion
#endregion Functions

#region Enums

/// <summary>
/// SUCCESS is 0, NO_KEY_FOUND is 1 and NO_VALUE_FOUND is 2.
/// </summary>
public enum ERROR_CODE
{
SUCCESS		= 0
,NO_KEY_FOUND
,NO_VALUE_FOUND
}

public enum ReaderWriterIOExceptionType
{
READ_FAIL
,WRITE_FAIL
,FILE_MISSING
,MISC
}

#endregion Enums

}
}
