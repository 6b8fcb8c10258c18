using System;
using System.Collections.Generic;




#if __ANDROID__ || !(IOS)
namespace PixelDice
{
    class Holder<T> : Java.Lang.Object
    {
        public readonly T Value;
        public Holder(T value)
        {
            Value = value;
        }
    }
    public class SollenexApple
    {


        public bool apiInitialized = false;
        
        public Dictionary<string, bool> userBadgeCollection = new Dictionary<string, bool>();
		
		public static SollenexApple mInstance = new SollenexApple();

        Dictionary<string, Java.Lang.Object> mDictionary;
        string mTableName;

        #region Functions
        #region Functions_MetricsRelated
        public void InitMetrics(Game1 _gameInstance)
        {
        }
        #endregion

        #region Functions_MissionsCallers

        public void CheckIfUserHasItem(string identifier)
        {
        }

        public void RequestUserInventory()
        {
        }
        #endregion      

        #region Functions_API
        public void InitSollenexAPI()
        {
        }

        public long GetUserID()
        {
                return 0;
        }


        public string GetUsername()
        {
                return "";
        }
        
        public bool GetReadyFlag()
        {
                return false;
        }

        #endregion

        #region OpenSolleviaAPI
        public void OpenSollenexWindow()
        {
        }
        #endregion

        #region submit_stats_related
        public void SubmitStats(String _statName, int _value)
        {
        }

        public void SubmitNumOfUncutDice(string _productID, int _quantity)
        {
        }

        #endregion
#endregion




        #region KeenClient
        public void KeenStart(string _tableName)
        {
            mTableName = _tableName;
            mDictionary = new Dictionary<string, Java.Lang.Object>();
        }

        public void KeenClose()
        {
        }
        #endregion




        #region KeenClient_AddEvent

        //DateTime

        public void KeenAddEvent(string _field, DateTime _utc)
        {
            Java.Util.Date val = new Java.Util.Date(_utc.Year - 1900, _utc.Month - 1, _utc.Day, _utc.Hour, _utc.Minute);
            
            mDictionary.Add(_field, val);
        }

        public void KeenAddEvent(string _field, DateTime[] _utc)
        {
            Java.Util.Date[] val = new Java.Util.Date[_utc.Length];

            for (int i = 0; i < _utc.Length; i++)
            {
                Java.Util.Date tempval = new Java.Util.Date(_utc[i].Year - 1900, _utc[i].Month - 1, _utc[i].Day, _utc[i].Hour, _utc[i].Minute);

                val[i] = tempval;
            }

            mDictionary.Add(_field, val);
        }

        //string

        public void KeenAddEvent(string _field, string _output)
        {
            if (_output == "null" || _output == null)
            {
                mDictionary.Add(_field, new Java.Lang.String("null"));
            }
            else
            {
                mDictionary.Add(_field, new Java.Lang.String(_output));
            }
            
        }

        public void KeenAddEvent(string _field, string[] _output)
        {
            Java.Lang.String[] val = new Java.Lang.String[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.String(_output[i]);
            }

            mDictionary.Add(_field, val);
        }

        //char 

        public void KeenAddEvent(string _field, char _output)
        {
            mDictionary.Add(_field, new Java.Lang.Character(_output));
        }

        //bool

        public void KeenAddEvent(string _field, bool _output)
        {
            mDictionary.Add(_field, new Java.Lang.Boolean(_output));
        }

        public void KeenAddEvent(string _field, bool[] _output)
        {
            Java.Lang.Boolean[] val = new Java.Lang.Boolean[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.Boolean(_output[i]);
            }

            mDictionary.Add(_field, val);
        }

        //int

        public void KeenAddEvent(string _field, int _output)
        {
            mDictionary.Add(_field, new Java.Lang.Integer(_output));
        }

        public void KeenAddEvent(string _field, int[] _output)
        {
            Java.Lang.Integer[] val = new Java.Lang.Integer[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.Integer(_output[i]);
            }

            mDictionary.Add(_field, val);
        }

        //long

        public void KeenAddEvent(string _field, long _output)
        {
            mDictionary.Add(_field, new Java.Lang.Long(_output));
        }

        public void KeenAddEvent(string _field, long[] _output)
        {
            Java.Lang.Long[] val = new Java.Lang.Long[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.Long(_output[i]);
            }

            mDictionary.Add(_field, val);
        }

        //float

        public void KeenAddEvent(string _field, float _output)
        {
            mDictionary.Add(_field, new Java.Lang.Float(_output));
        }

        public void KeenAddEvent(string _field, float[] _output)
        {
            Java.Lang.Float[] val = new Java.Lang.Float[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.Float(_output[i]);
            }

            mDictionary.Add(_field, val);
        }

        //double

        public void KeenAddEvent(string _field, double _output)
        {
            mDictionary.Add(_field, new Java.Lang.Double(_output));
        }

        public void KeenAddEvent(string _field, double[] _output)
        {
            Java.Lang.Double[] val = new Java.Lang.Double[_output.Length];

            for (int i = 0; i < _output.Length; i++)
            {
                val[i] = new Java.Lang.Double(_output[i]);
            }

            mDictionary.Add(_field, val);
        }
        #endregion


        public void RegisterListener()
        {
        }
    }
}
#endif
