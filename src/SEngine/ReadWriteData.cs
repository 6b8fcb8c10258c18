/*
 * Holds one key's saved values as fourteen typed lists, one per supported primitive plus string,
 * in the order they were written. Reader fills a new instance per key from parsed counts. It then
 * hands out values from the front of each list and removes them, so each list acts as a queue. The
 * copy constructor gives each list its own storage, which Reader relies on for its deep copies.
 */
using System.Collections.Generic;

namespace SEngine
{
public class ReadWriteData
{
public List<bool>						queueOfBools;
public List<int>						queueOfInts;
public List<long>						queueOfLongs;
public List<sbyte>						queueOfSBytes;
public List<float>						queueOfFloats;
public List<string>						queueOfStrings;
public List<ushort>						queueOfUShorts;
public List<uint>						queueOfUInts;
public List<short>						queueOfShorts;
public List<byte>						queueOfBytes;
public List<char>						queueOfChars;
public List<decimal>					queueOfDecimals;
public List<double>						queueOfDoubles;
public List<ulong>						queueOfULongs;

/// <summary>
/// Each argument is only an initial capacity, not a count, so every list starts empty. Reader
/// passes the exact counts parsed from a file, so a negative count there throws
/// ArgumentOutOfRangeException.
/// </summary>
public ReadWriteData(	int _reserveBool		= 2048
						,int _reserveInt		= 2048
						,int _reserveLong		= 2048
						,int _reserveSByte		= 2048
						,int _reserveFloat		= 2048
						,int _reserveString		= 2048
						,int _reserveUShort		= 2048
						,int _reserveUInt		= 2048
						,int _reserveShort		= 2048
						,int _reserveByte		= 2048
						,int _reserveChar		= 2048
						,int _reserveDecimal	= 2048
						,int _reserveDouble		= 2048
						,int _reserveULong		= 2048)
{
// bool (1), int (32), long (64), sbyte(8), float (32), string(16*lengthOfString), ushort (16), uint (32), short (16), byte (8), char (sizeof()), decimal (128), double (64) 128

queueOfBools		= new List< bool>		(_reserveBool);
queueOfInts			= new List< int >		(_reserveInt);
queueOfLongs		= new List< long>		(_reserveLong);
queueOfSBytes		= new List<sbyte>		(_reserveSByte);
queueOfFloats		= new List< float>		(_reserveFloat);
queueOfStrings		= new List<string>		(_reserveString);
queueOfUShorts		= new List<ushort>		(_reserveUShort);
queueOfUInts		= new List< uint>		(_reserveUInt);
queueOfShorts		= new List< short>		(_reserveShort);
queueOfBytes		= new List< byte>		(_reserveByte);
queueOfChars		= new List< char>		(_reserveChar);
queueOfDecimals		= new List< decimal>	(_reserveDecimal);
queueOfDoubles		= new List< double>		(_reserveDouble);
queueOfULongs		= new List< ulong>		(_reserveULong);
}

/// <summary>
/// Copies every list of _rhs, so changing the copy leaves _rhs as it was.
/// </summary>
public ReadWriteData(ReadWriteData _rhs)
{
// The elements are value types or strings, so copying each list is enough for the copy and _rhs to
// change independently.
queueOfBools		= new List< bool>		(_rhs.queueOfBools);
queueOfInts			= new List< int >		(_rhs.queueOfInts);
queueOfLongs		= new List< long>		(_rhs.queueOfLongs);
queueOfSBytes		= new List<sbyte>		(_rhs.queueOfSBytes);
queueOfFloats		= new List< float>		(_rhs.queueOfFloats);
queueOfStrings		= new List<string>		(_rhs.queueOfStrings);
queueOfUShorts		= new List<ushort>		(_rhs.queueOfUShorts);
queueOfUInts		= new List< uint>		(_rhs.queueOfUInts);
queueOfShorts		= new List< short>		(_rhs.queueOfShorts);
queueOfBytes		= new List< byte>		(_rhs.queueOfBytes);
queueOfChars		= new List< char>		(_rhs.queueOfChars);
queueOfDecimals		= new List< decimal>	(_rhs.queueOfDecimals);
queueOfDoubles		= new List< double>		(_rhs.queueOfDoubles);
queueOfULongs		= new List< ulong>		(_rhs.queueOfULongs);
}
}
}
