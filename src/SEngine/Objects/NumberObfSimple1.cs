namespace SEngine.Objects
{
    /// <summary>
    /// Simple concept number Obf, the whole idea is to have a multiplier or power constant, and have your data stored and hidden and obscured and set as a factor of this type. If you want to stil lberable speed, then stop to save a save after three decimal places, and only save the decimal factor.
    /// </summary>
    public class NumberObfSimple1
    {
        private int Value;
        /// <summary>
        /// SecondV is Value times this, so it must be nonzero or any value passes the check.
        /// </summary>
        private int Multiplier; //alwasy powers of two, divide for rules protocols.
        private int SecondV;
        public NumberObfSimple1(int _Value, int _Multiplier = 2)
        {
            Value = _Value;
            Multiplier = _Multiplier;
            // int multiplication, so large values wrap; the check repeats the same product and
            // still matches.
            SecondV = Value * Multiplier;
        }

        public void ForceSetNewValue(int _Value)
        {
            Value = _Value;
            SecondV = Value * Multiplier;
        }

        public bool AddOrRemoveValue(int AddThis, int ReplaceValueIfFailValidation = 0)
        {
            bool ValidationFailed;
            // A failed check resets Value to ReplaceValueIfFailValidation and returns false
            // without adding.
            var _Value = GetValue(out ValidationFailed, false, ReplaceValueIfFailValidation);
            
            if (ValidationFailed == false)
            {
                Value += AddThis;
                SecondV = Value * Multiplier;
                return true;
            }
            return false;
        }

        public int QuickGetValue()
        {
            bool ignored;
            return GetValue(out ignored);
        }

        public int GetValue(out bool Failed, bool QuickGet = true, int ReplaceValue = 0)
        {
            Failed = false;
            if (QuickGet)
                return Value;
            if (Multiplier * Value == SecondV)
                return Value;
            Failed = true;
            // On failure the stored value is replaced, so later quick reads return the
            // replacement.
            Value = ReplaceValue;
            SecondV = Value * Multiplier;
            return Value;
        }
    }
}
