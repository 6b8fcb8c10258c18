using System;
using System.Text;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Globalization;
using SEngine.Utils;
using SEngine.FileInOut;

namespace SEngine
{
    public class Writer
    {
        private static string m_backupAppend = "_bk";
        private static WriterStatus writerstatus = WriterStatus.IsReady;

        SortedDictionary<string, ReadWriteData> m_data;

        bool m_isEncryptionDecryptionEnabled;			//input param for all components =========
        string m_originalFileName = string.Empty;	//for writer and reader components =======
        string m_backupFileName = string.Empty;		//for  writer and reader components =======

        public Writer(string _fileName, bool _isEncryptionDecryptionEnabled)
        {
            m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;

            m_originalFileName = _fileName;

            m_data = new SortedDictionary<string, ReadWriteData>();

        }

        public Writer(string _fileName, string _backupFileName, bool _isEncryptionDecryptionEnabled)
        {
            m_isEncryptionDecryptionEnabled = _isEncryptionDecryptionEnabled;

            m_originalFileName = _fileName;
            m_backupFileName = _backupFileName;

            m_data = new SortedDictionary<string, ReadWriteData>();
        }


        public static WriterStatus GetWriterStatus()
        {
            return writerstatus;
        }

        public static void SetWriterStatus(WriterStatus newstatus)
        {
            writerstatus = newstatus;
        }

        public Writer(Reader _reader)
        {
            m_data = _reader.GetCopyOfAllData();
            m_originalFileName = _reader.OriginalFileName;
            m_isEncryptionDecryptionEnabled = _reader.IsEncryptionDecryptionEnabled;
        }

        public Writer(Writer _rhs)
        {
            m_data = new SortedDictionary<string, ReadWriteData>();
            foreach (KeyValuePair<string, ReadWriteData> pair in _rhs.m_data)
                m_data.Add(pair.Key, new ReadWriteData(pair.Value));
            m_originalFileName = _rhs.m_originalFileName;
            m_isEncryptionDecryptionEnabled = _rhs.m_isEncryptionDecryptionEnabled;
        }


        //# getters ====================================================

        public string OriginalFileName
        {
            get { return m_originalFileName; }
        }

        public bool IsEncryptionDecryptionEnabled
        {
            get { return m_isEncryptionDecryptionEnabled; }
        }




        //=============================================================

        void ReplaceNullWithEmpty(ref string _replaceableStr)
        {
            if (_replaceableStr == null)
                _replaceableStr = string.Empty;
        }

        void BlockRestrictedCharacters(string _input)
        {
            //not checking for +/-, because it is only about 4 bytes.
            //also not checking for count value. there can be a few restricted chars in the count.
            //assuming it will not break anything.
            if (_input.Contains(Delimiters.g_saveLoadPerQueueDelim) ||
                _input.Contains(Delimiters.g_saveLoadObjectDelim))
            {
                Logger.Print("input value " + _input + " contains restricted chars: "
                    + Delimiters.g_saveLoadPerQueueDelim + " or " + Delimiters.g_saveLoadObjectDelim);

                System.Diagnostics.Debugger.Break();

                throw new System.Exception("input value " + _input
                    + " contains restricted chars: " + Delimiters.g_saveLoadPerQueueDelim
                    + " or " + Delimiters.g_saveLoadObjectDelim);
            }
        }

        public void RemoveObjectByKey(string _key)
        {
            BlockRestrictedCharacters(_key);
            m_data.Remove(_key);
        }

        public static string BoolToString(bool _b)
        {
            if (_b == false)
                return "0";
            else
                return "1";
        }

        public static bool StringToBool(string _s)
        {
            if ("0" == _s)
                return false;
            else
                return true;
        }

        /// <summary>
        /// This method will not consider objects. It will only consider values written and replaced.
        /// </summary>

        public int ElementCount()
        {
            int total = 0;
            foreach (var pair in m_data)
            {
                total += pair.Value.queueOfBools.Count;
                total += pair.Value.queueOfInts.Count;
                total += pair.Value.queueOfLongs.Count;
                total += pair.Value.queueOfSBytes.Count;
                total += pair.Value.queueOfFloats.Count;
                total += pair.Value.queueOfStrings.Count;
                total += pair.Value.queueOfUShorts.Count;
                total += pair.Value.queueOfUInts.Count;
                total += pair.Value.queueOfShorts.Count;
                total += pair.Value.queueOfBytes.Count;
                total += pair.Value.queueOfChars.Count;
                total += pair.Value.queueOfDecimals.Count;
                total += pair.Value.queueOfDoubles.Count;
                total += pair.Value.queueOfULongs.Count;
            }
            return total;
        }

        public int Count<T>()
        {
            int total = 0;

            if (typeof(T) == typeof(bool))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfBools.Count;
            }
            else if (typeof(T) == typeof(int))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfInts.Count;
            }
            else if (typeof(T) == typeof(long))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfLongs.Count;
            }
            else if (typeof(T) == typeof(sbyte))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfSBytes.Count;
            }
            else if (typeof(T) == typeof(float))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfFloats.Count;
            }
            else if (typeof(T) == typeof(string))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfStrings.Count;
            }
            else if (typeof(T) == typeof(ushort))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfUShorts.Count;
            }
            else if (typeof(T) == typeof(uint))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfUInts.Count;
            }
            else if (typeof(T) == typeof(short))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfShorts.Count;
            }
            else if (typeof(T) == typeof(byte))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfBytes.Count;
            }
            else if (typeof(T) == typeof(char))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfChars.Count;
            }
            else if (typeof(T) == typeof(decimal))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfDecimals.Count;
            }
            else if (typeof(T) == typeof(double))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfDoubles.Count;
            }
            else if (typeof(T) == typeof(ulong))
            {
                foreach (var pair in m_data)
                    total += pair.Value.queueOfULongs.Count;
            }

            return total;
        }

        public string PrepareAndGetDataToWrite(int _suggestedStartingSizeOfBuffer = 1048576)
        {
            StringBuilder data = new StringBuilder(_suggestedStartingSizeOfBuffer);

            foreach (var pair in m_data)
            {
                data.Append(pair.Key); //can't contain the restricted characters.
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfBools.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfInts.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfLongs.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfSBytes.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfFloats.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfStrings.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfUShorts.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfUInts.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfShorts.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfBytes.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfChars.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfDecimals.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfDoubles.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);

                data.Append(pair.Value.queueOfULongs.Count);
                data.Append(Delimiters.g_saveLoadPerQueueDelim);


                for (int i = 0; i < pair.Value.queueOfBools.Count; i++)
                {
                    data.Append(BoolToString(pair.Value.queueOfBools[i]));
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfInts.Count; i++)
                {
                    data.Append(pair.Value.queueOfInts[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfLongs.Count; i++)
                {
                    data.Append(pair.Value.queueOfLongs[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfSBytes.Count; i++)
                {
                    data.Append(pair.Value.queueOfSBytes[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfFloats.Count; i++)
                {
                    data.Append(pair.Value.queueOfFloats[i].ToString(CultureInfo.InvariantCulture));
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfStrings.Count; i++)
                {
                    data.Append(pair.Value.queueOfStrings[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfUShorts.Count; i++)
                {
                    data.Append(pair.Value.queueOfUShorts[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfUInts.Count; i++)
                {
                    data.Append(pair.Value.queueOfUInts[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfShorts.Count; i++)
                {
                    data.Append(pair.Value.queueOfShorts[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfBytes.Count; i++)
                {
                    data.Append(pair.Value.queueOfBytes[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfChars.Count; i++)
                {
                    data.Append(pair.Value.queueOfChars[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfDecimals.Count; i++)
                {
                    data.Append(pair.Value.queueOfDecimals[i].ToString(CultureInfo.InvariantCulture));
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfDoubles.Count; i++)
                {
                    data.Append(pair.Value.queueOfDoubles[i].ToString(CultureInfo.InvariantCulture));
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                for (int i = 0; i < pair.Value.queueOfULongs.Count; i++)
                {
                    data.Append(pair.Value.queueOfULongs[i]);
                    data.Append(Delimiters.g_saveLoadPerQueueDelim);
                }

                data.Append(Delimiters.g_saveLoadObjectDelim);
            }

            //clipping away last char, same as StringSplitOptions.RemoveEmptyEntries
            if (data.Length > 0)
                data.Length--;

            return data.ToString();
        }

        public void Close(bool shoudlBackup = false, int _suggestedStartingSizeOfBuffer = 1048576)
        {
            Close(shoudlBackup, 1048576, "");
        }

        public void Close(string UID, bool shoudlBackup = false)
        {
            Close(shoudlBackup, 1048576, UID);
        }

        private void Close(bool shoudlBackup, int _suggestedStartingSizeOfBuffer, string UserID)
        {
            string final = PrepareAndGetDataToWrite(_suggestedStartingSizeOfBuffer);

            if (m_isEncryptionDecryptionEnabled)
            {
                final = StringCipher.Encrypt(final, PassPhrases.UserPrivateKey);
            }

            if (final == null || final.Length == 0)
            {
                throw new System.NullReferenceException("final should not be null or empty! Don't proceed to save!");
            }
#if WINDOWS || MACOS || IOS || ANDROID
            if (shoudlBackup == true)
            {
                try
                {
                    //copy the existing file to a backup, if it exists.
                    if (System.IO.File.Exists(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)) == true)
                    {
                        try
                        {
                            StringBuilder newname = new StringBuilder(m_originalFileName);
                            newname.Append(m_backupAppend);
                            System.IO.File.Copy(FilePathUtils.GetWritableFilePath_Android(m_originalFileName),
                                           FilePathUtils.GetWritableFilePath_Android(newname.ToString()), true);
                        }
                        catch (System.Exception)
                        {

                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
#endif

#if WINDOWS || MACOS || IOS || ANDROID
            try
            {

                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(FilePathUtils.GetWritableFilePath_Android(m_originalFileName)))
                {
                    outfile.Write(final);
                }
            }
            catch (System.Exception e)
            {
                Logger.Print(e.Message);
                Logger.Log("Writer", e.Message);
            }

#endif
            Logger.Print("Writer::saved to file, original name: " + m_originalFileName);

            
        }

        public void WriteBool(string _key, bool _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048,2048,2048));
            }

            m_data[_key].queueOfBools.Add(_x);
        }

        public void ReplaceBool(string _key, int _index, bool _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfBools.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfBools[_index] = _x;
        }

        public void WriteInt(string _key, int _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfInts.Add(_x);
        }

        public void ReplaceInt(string _key, int _index, int _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfInts.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfInts[_index] = _x;
        }

        public void WriteInt32(string _key, Int32 _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            WriteInt(_key, _x);
        }

        public void ReplaceInt32(string _key, int _index, Int32 _x)
        {
            ReplaceInt(_key, _index, _x);
        }

        public void WriteDateTime(string _key, DateTime datetime)
        {
            WriteLong(_key, datetime.Ticks);
        }

        public void WriteVector3(string _key, Vector3 vector3)
        {
            WriteFloat(_key, vector3.X);
            WriteFloat(_key, vector3.Y);
            WriteFloat(_key, vector3.Z);
        }

        public void WriteVector2(string _key, Vector2 vector2)
        {
            WriteFloat(_key, vector2.X);
            WriteFloat(_key, vector2.Y);
        }

        public void WriteLong(string _key, long _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfLongs.Add(_x);
        }

        public void ReplaceLong(string _key, int _index, long _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfLongs.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfLongs[_index] = _x;
        }

        public void WriteInt64(string _key, Int64 _x)
        {
            WriteLong(_key, _x);
        }

        public void ReplaceInt64(string _key, int _index, Int64 _x)
        {
            ReplaceLong(_key, _index, _x);
        }

        public void WriteSbyte(string _key, sbyte _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(string.Empty + _x);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfSBytes.Add(_x);
        }

        public void ReplaceSbyte(string _key, int _index, sbyte _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfSBytes.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfSBytes[_index] = _x;
        }

        public void WriteFloat(string _key, float _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfFloats.Add(_x);
        }

        public void ReplaceFloat(string _key, int _index, float _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfFloats.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfFloats[_index] = _x;
        }

        public void WriteString(string _key, string _x)
        {
            ReplaceNullWithEmpty(ref _key);
            ReplaceNullWithEmpty(ref _x);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(_x);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfStrings.Add(_x);
        }

        public void ReplaceString(string _key, int _index, string _x)
        {
            ReplaceNullWithEmpty(ref _key);
            ReplaceNullWithEmpty(ref _x);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(_x);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfStrings.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfStrings[_index] = _x;
        }

        public void WriteUShort(string _key, ushort _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfUShorts.Add(_x);
        }

        public void ReplaceUShort(string _key, int _index, ushort _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfUShorts.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfUShorts[_index] = _x;
        }

        public void WriteUInt(string _key, uint _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfUInts.Add(_x);
        }

        public void ReplaceUInt(string _key, int _index, uint _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfUInts.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfUInts[_index] = _x;
        }

        public void WriteShort(string _key, short _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfShorts.Add(_x);
        }

        public void ReplaceShort(string _key, int _index, short _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfShorts.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfShorts[_index] = _x;
        }

        public void WriteByte(string _key, byte _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(string.Empty + _x);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfBytes.Add(_x);
        }

        public void ReplaceByte(string _key, int _index, byte _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfBytes.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfBytes[_index] = _x;
        }

        public void WriteChar(string _key, char _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(string.Empty + _x);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfChars.Add(_x);
        }

        public void ReplaceChar(string _key, int _index, char _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);
            BlockRestrictedCharacters(string.Empty + _x);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfChars.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfChars[_index] = _x;
        }

        public void WriteDecimal(string _key, decimal _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfDecimals.Add(_x);
        }

        public void ReplaceDecimal(string _key, int _index, decimal _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfDecimals.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfDecimals[_index] = _x;
        }

        public void WriteDouble(string _key, double _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfDoubles.Add(_x);
        }

        public void ReplaceDouble(string _key, int _index, double _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfDoubles.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfDoubles[_index] = _x;
        }

        public void WriteULong(string _key, ulong _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
            {
                m_data.Add(_key, new ReadWriteData(2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048, 2048));
            }

            m_data[_key].queueOfULongs.Add(_x);
        }

        public void ReplaceULong(string _key, int _index, ulong _x)
        {
            ReplaceNullWithEmpty(ref _key);
            BlockRestrictedCharacters(_key);

            if (m_data.ContainsKey(_key) == false)
                throw new ArgumentException("this key does not exist: " + _key);

            if (_index >= m_data[_key].queueOfULongs.Count)
                throw new ArgumentException("index out of range: " + _index);

            m_data[_key].queueOfULongs[_index] = _x;
        }

        //***************************************************************************
        public void Write(string _key, bool _x)
        {
            WriteBool(_key, _x);
        }
        public void Write(string _key, byte _x)
        {
            WriteByte(_key, _x);
        }
        public void Write(string _key, char _x)
        {
            WriteChar(_key, _x);
        }
        public void Write(string _key, decimal _x)
        {
            WriteDecimal(_key, _x);
        }
        public void Write(string _key, double _x)
        {
            WriteDouble(_key, _x);
        }
        public void Write(string _key, float _x)
        {
            WriteFloat(_key, _x);
        }
        public void Write(string _key, int _x)
        {
            WriteInt(_key, _x);
        }
        public void Write(string _key, long _x)
        {
            WriteLong(_key, _x);
        }
        public void Write(string _key, sbyte _x)
        {
            WriteSbyte(_key, _x);
        }
        public void Write(string _key, short _x)
        {
            WriteShort(_key, _x);
        }
        public void Write(string _key, string _x)
        {
            WriteString(_key, _x);
        }
        public void Write(string _key, uint _x)
        {
            WriteUInt(_key, _x);
        }
        public void Write(string _key, ulong _x)
        {
            WriteULong(_key, _x);
        }

        public void Write(string _key, ushort _x)
        {
            WriteUShort(_key, _x);
        }
    }
}
