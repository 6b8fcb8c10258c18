using System;
using System.IO;

namespace SEngine.Objects
{
    /// <summary>
    /// Making use of class that don't contain float, for this version is an attempt to remove use of floats from save game state. True Number Obfiscator.
    /// </summary>
    public class NumberObfiscatorV1
    {
        /// <summary>
        /// Five slots hold values, but only the one picked by VariableChoice carries the real
        /// number; the rest are filler.
        /// </summary>
        private int CoreVariable0;
        private int CoreVariable1;
        private int CoreVariable2;
        private int CoreVariable3;
        private int CoreVariable4;
        /// <summary>
        /// Derived from the stored value as ((v + 1) * 3 - 1) * 2, for example v = 10 gives ((11 *
        /// 3) - 1) * 2 = 64.
        /// </summary>
        private int ValueCheckSum;
        /// <summary>
        /// Value % 3 of the stored value, compared again on validation so a checksum that happens
        /// to decode to the right value still needs a matching remainder.
        /// </summary>
        private int Modulus;
        /// <summary>
        /// An integer from 0 to 4, this determines wich CoreVariable is the main one where the real number is stored.
        /// </summary>
        private int VariableChoice = 0;

        /// <summary>
        /// A null Random leaves VariableChoice at slot 0 instead of throwing.
        /// </summary>
        public NumberObfiscatorV1(Random Rnd)
        {
            if (!ReferenceEquals(Rnd, null))
                VariableChoice = Rnd.Next(0, 5);
            ForceVallidate();
        }

        public NumberObfiscatorV1(int StartingValue)
        {
            VariableChoice = Game1.Rnd.Next(0, 5);
            ForceVallidate();
            // ForceVallidate runs before the value is set, so the checksum is built for the zero
            // value first and only brought up to date by ForceSetNewValue.
            ForceSetNewValue(StartingValue);
        }

        public NumberObfiscatorV1(Reader reader)
        {
            LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        public NumberObfiscatorV1()
        {
            VariableChoice = Game1.Rnd.Next(0, 5);
            ForceVallidate();
        }

        /// <summary>
        /// The Random argument is not used; the slot already chosen keeps the value.
        /// </summary>
        public void ForceSetNewValue(Random Rnd, int Value)
        {
            SetValue(Value);
            ForceVallidate();
        }

        public void ForceSetNewValue(int Value)
        {
            SetValue(Value);
            ForceVallidate();
        }

        #region File Saving and Loading
        /// <summary>
        /// Seriallization, the standard BinaryWriter Writer engine, defualt and older, built into C#, with all its shortcomings. Retired.
        /// </summary>
        public void SaveObfiscator(BinaryWriter writer)
        {
            // Only the plain value, checksum and remainder are written; the slot choice and filler
            // numbers are not saved, so each load picks a new slot.
            var Var = GetValue();
            writer.Write((int)Var);
            writer.Write(ValueCheckSum);
            writer.Write(Modulus);
        }

        public bool LoadObfiscatorValuesFromFile(BinaryReader reader)
        {
            // A new slot is picked before DoSubLoad so the loaded value goes into the slot that
            // GetValue will read.
            VariableChoice = Game1.Rnd.Next(0, 5);

            int InValue = 0;
            InValue = (int)reader.ReadInt32();
            ValueCheckSum = reader.ReadInt32();
            Modulus = reader.ReadInt32();

            // Returns false when the saved checksum or remainder does not match the saved value,
            // but the loaded value is kept in either case.
            return DoSubLoad(InValue);
        }

        /// <summary>
        /// Serialization and Deserialization with a Student-Focused Writer Engine that's easier to deal with.
        /// </summary>
        public void SaveObfiscator(Writer writer)
        {
            var Var = GetValue();
            writer.WriteInt("", Var);
            writer.WriteInt("", ValueCheckSum);
            writer.WriteInt("", Modulus);
        }

        public void LoadObfiscatorValuesFromFile(Reader reader)
        {
            LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }

        public bool LoadObfiscatorValuesFromFile(Random Rnd, Reader reader)
        {
            VariableChoice = Rnd.Next(0, 5);

            int InValue = default;
            reader.ReadInt("", ref InValue);
            reader.ReadInt("", ref ValueCheckSum);
            reader.ReadInt("", ref Modulus);

            return DoSubLoad(InValue);
        }

        public bool LoadObfiscatorValuesFromFile(Random Rnd, BinaryReader binaryreader)
        {
            VariableChoice = Rnd.Next(0, 5);

            int InValue = 0;
            InValue = binaryreader.ReadInt32();
            ValueCheckSum = binaryreader.ReadInt32();
            Modulus = binaryreader.ReadInt32();

            return DoSubLoad(InValue);
        }

        /// <summary>
        /// Puts the loaded value in the chosen slot, fills the other four with random numbers from
        /// 0 to 9999, then checks the loaded checksum.
        /// </summary>
        private bool DoSubLoad(int InValue)
        {
            //set all the other numbers to a random number, then set the core to the value of _Value.
            for (int i = 0; i < 5; i++)
            {
                if (i == VariableChoice)
                {
                    switch (VariableChoice)
                    {
                        case 0:
                            CoreVariable0 = InValue;
                            break;
                        case 1:
                            CoreVariable1 = InValue;
                            break;
                        case 2:
                            CoreVariable2 = InValue;
                            break;
                        case 3:
                            CoreVariable3 = InValue;
                            break;
                        case 4:
                            CoreVariable4 = InValue;
                            break;
                    }
                    continue;
                }
                switch (i)
                {
                    case 0:
                        CoreVariable0 = Game1.Rnd.Next(0, 10000);  //random nice int.
                        break;
                    case 1:
                        CoreVariable1 = Game1.Rnd.Next(0, 10000);  //random nice int.
                        break;
                    case 2:
                        CoreVariable2 = Game1.Rnd.Next(0, 10000);  //random nice int.
                        break;
                    case 3:
                        CoreVariable3 = Game1.Rnd.Next(0, 10000);  //random nice int.
                        break;
                    case 4:
                        CoreVariable4 = Game1.Rnd.Next(0, 10000);  //random nice int.
                        break;
                }
            }
            // ValueCheckSum and Modulus come straight from the file here, so this reports whether
            // the file values agree with each other.
            return CheckVallidationIsAcurate();
        }
        #endregion 

        /// <summary>
        /// Adds or remove from the value, then updates the checksum for the new value change.
        /// </summary>
        public bool AddOrRemoveValue(int ValueToAdd)
        {
            // A value that already fails the check is left as it is and false is returned, so the
            // caller decides how to recover.
            if (CheckVallidationIsAcurate() == true)
            {
                var Value = GetValue() + ValueToAdd;
                SetValue(Value);
                ForceVallidate();
                return true;
            }
            return false;
        }

        /// <summary>
        /// for when the contained integer is corrupt or user file-edited, this fully removes that risk and updates the checksum once new value supplied
        /// </summary>
        public bool SetNewValue(int NewValue)
        {
            SetValue(NewValue);
            ForceVallidate();
            return true;
        }

        /// <summary>
        /// Defualt and Quick mode, no threshold, removes most of the need for the threshold functions, only check for bad value in certain circumstances.
        /// </summary>
        public bool SmartAddValue_MinimumThreshold(bool QukcAdd, int ValueToAddOrRemove, int Min, int ErrorValue = 0)
        {
            // Returns true when the sum lands on or below Min or past int range; below Min or past
            // int range the value is clamped to Min.
            var crash = false;

            // With QukcAdd false, a value that fails the check is reset to ErrorValue before the
            // addition.
            var FinalValue = SmartGetValue(QukcAdd, ErrorValue);

            // The addition is done in long arithmetic, so a sum beyond int range is caught before
            // it is compared with Min.
            long Sum = (long)FinalValue + ValueToAddOrRemove;
            if (Sum >= Min && Sum <= int.MaxValue)
                ForceSetNewValue(Game1.Rnd, (int)Sum);
            else
                ForceSetNewValue(Game1.Rnd, Min);

            if (Sum <= Min || Sum > int.MaxValue) //insured integer overflow saftey, but need to know when it actually type overflow in this case, or youl loose the opportunity to dsiplay this motivating overlfow event your data has suffered.
                crash = true;
            return crash;
        }

        #region Validation And Value Get Manual Methods
        /// <summary>
        /// Smart use according to if quick mode or need for speed, or need for excessive saftey.
        /// </summary>
        public int SmartGetValue(bool QuickGet, int ErrorValue = 0)
        {
            if (QuickGet)
                return GetUnvallidatedValue();
            bool succeeded = false;
            var _Value = GetvallidateValue(ref succeeded);
            if (succeeded)
                return _Value;
            // On a failed check the stored value is replaced by ErrorValue and a matching
            // checksum, so later reads pass.
            ForceSetNewValue(Game1.Rnd, ErrorValue);
            return ErrorValue;
        }

        /// <summary>
        /// Get the value, but without validation, so this will say gets the value but doesn't care if someone edited the file outside of the game, or, if the value was something you never tought it would reach in a test or at all due to some insanity in the code.
        /// </summary>
        public int GetUnvallidatedValue()
        {
            return GetValue();
        }

        /// <summary>
        /// Serious thing, value wont always be returned, you need to check for the validation.
        /// </summary>
        public int GetvallidateValue(ref bool VallidationSucceeded)
        {
            if (true == CheckVallidationIsAcurate())
            {
                VallidationSucceeded = true;
                return GetValue();
            }
            VallidationSucceeded = false;
            // Zero is returned on failure, so callers must check VallidationSucceeded rather than
            // the number.
            return 0;
        }

        private void ForceVallidate()
        {
            var Value = GetValue();
            // Overflows for large values, since the value is roughly multiplied by six; the decode
            // below then recovers a different number and the check fails.
            ValueCheckSum = ((Value + 1) * 3 - 1) * 2;
            Modulus = Value % 3;
        }

        private int GetCheckSumToValue(out int ExpectedModulus)
        {
            // Reverses the checksum with integer division, for example 64 / 2 = 32, (32 + 1) / 3 =
            // 11, 11 - 1 = 10.
            var Value = ((ValueCheckSum / 2 + 1) / 3) - 1;
            // The remainder is taken from the decoded value, not read from the stored Modulus, so
            // both must agree for a pass.
            ExpectedModulus = Value % 3;
            return Value;
        }

        /// <summary>
        /// Get the value, from the vallidation, and compare it to last known, the veciarle integer as per the variable-choice property.
        /// </summary>
        public bool CheckVallidationIsAcurate()
        {
            var Value = GetValue();
            int ExpectedModulus = 0;
            var SecondV = GetCheckSumToValue(out ExpectedModulus);

            if ((SecondV == Value) && (ExpectedModulus == Modulus))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// If you are suspicious someone has editted a file or something wrong with the vallidation, causing it not to write, this can be used as a last-effort saftey
        /// </summary>
        public void ResetValueToLowestFromCheckSum()
        {
            var Value = GetValue();

            int OutMod = 0;
            var SecondV = GetCheckSumToValue(out OutMod);

            // For example, a slot of 500 and a checksum decoding to 120 leaves 120.
            var FinalValue = Math.Min(Value, SecondV);//when checksum is used, trust the lowest to be the true value.

            // This write is overwritten by ForceVallidate a few lines later.
            Modulus = OutMod;
            SetValue(FinalValue);
            ForceVallidate();
        }
        #endregion

        #region Variable Get-Set
        private void SetValue(int NewValue)
        {
            switch (VariableChoice)
            {
                case 0:
                    CoreVariable0 = NewValue;
                    break;
                case 1:
                    CoreVariable1 = NewValue;
                    break;
                case 2:
                    CoreVariable2 = NewValue;
                    break;
                case 3:
                    CoreVariable3 = NewValue;
                    break;
                // Any VariableChoice outside 0 to 3 writes to slot 4, while GetValue reads 0 for
                // values outside 0 to 4.
                default:
                    CoreVariable4 = NewValue;
                    break;
            }
        }

        /// <summary>
        /// Supports the selection of one core variable as stated the VariableChoice property.
        /// </summary>
        private int GetValue()
        {
            var Return = 0;

            switch (VariableChoice)
            {
                case 0:
                    Return = CoreVariable0;
                    break;
                case 1:
                    Return = CoreVariable1;
                    break;
                case 2:
                    Return = CoreVariable2;
                    break;
                case 3:
                    Return = CoreVariable3;
                    break;
                case 4:
                    Return = CoreVariable4;
                    break;
            }
            return Return;
        }
        #endregion
    }
}
