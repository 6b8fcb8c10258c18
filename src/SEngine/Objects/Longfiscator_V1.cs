using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SEngine.Objects
{
    public class Longfiscator_V1
    {
        //This class will use five different variables, one of them holds the value.
        //64bit Type/Type = Long
        //32bit Type/Type = Int
        //The Plus 2 is for the checksum,  and Modulus. which is of course obfiscated
        private long CoreVariable0 = 0;
        private long CoreVariable1 = 0;
        private long CoreVariable2 = 0;
        private long CoreVariable3 = 0;
        private long CoreVariable4 = 0;
        /// <summary>
        /// This is derived from the real value by ForceVallidate and must be refreshed after every
        /// change to the value.
        /// </summary>
        private long ValueCheckSum = 0;
        private long Modulus = 0;
        /// <summary>
        /// Index of the CoreVariable slot that holds the real value. It is set from Next(0, 5), so
        /// it is 0 to 4.
        /// </summary>
        private int VariableChoice = 0;

        public Longfiscator_V1(System.Random Rnd)//Build A New One - Blank
        {
            // With a null Random the slot stays at 0.
            if(Rnd != null)
                VariableChoice = Rnd.Next(0, 5);
            // This builds the checksum for the starting value of 0, so a blank instance passes
            // validation.
            ForceVallidate();
        }//Build A New One - Blank

        public Longfiscator_V1(int StartingValue)//Build A New One - With a starting value.
        {
            VariableChoice = Game1.Rnd.Next(0, 5);
            // This validates while the value is still 0, then the overload below stores the
            // starting value and validates again.
            ForceVallidate();
            ForceSetNewValue(StartingValue);
        }//Build A New One - With a starting value.

        public Longfiscator_V1(Reader reader)//Build A New One - Signle File Reader Construtor
        {
            LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }//Build A New One - Signle File Reader Construtor

        public Longfiscator_V1()//Build A New One - Blank
        {
            VariableChoice = Game1.Rnd.Next(0, 5);
            ForceVallidate();
        }//Build A New One - Blank

        public void ForceSetNewValue(System.Random Rnd, long Value)
        {
            SetValue(Value);
            ForceVallidate();
        }

        public void ForceSetNewValue(long Value)
        {
            SetValue(Value);
            ForceVallidate();
        }

        public void SaveObfiscator(BinaryWriter writer)//Save Info With Obfiscation From The Variables
        {
            long SaveValue = GetValue();
            writer.Write(SaveValue);
            writer.Write(ValueCheckSum);
            writer.Write(Modulus);
        }//Save Info With Obfiscation From The Variables

        public bool LoadObfiscatorValuesFromFile(BinaryReader reader)//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.
        {
            // Each load picks a new slot from 0 to 4, so the value's position changes on every
            // load.
            VariableChoice = Game1.Rnd.Next(0, 5);
            long ReadValue = 0;
            ReadValue = reader.ReadInt64();
            ValueCheckSum = reader.ReadInt64();
            Modulus = reader.ReadInt64();
            return DoSubLoad(ReadValue);
        }//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.

        //Save and Load with Readers And Writers
        public void SaveObfiscator(Writer writer)//Save Info With Obfiscation From The Variables
        {
            long SaveValue = GetValue();
            writer.WriteLong("", SaveValue);
            writer.WriteLong("", ValueCheckSum);
            writer.WriteLong("", Modulus);
        }//Save Info With Obfiscation From The Variables

        public void LoadObfiscatorValuesFromFile(Reader reader)//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.
        {
            LoadObfiscatorValuesFromFile(Game1.Rnd, reader);
        }//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.

        public bool LoadObfiscatorValuesFromFile(System.Random Rnd, Reader reader)//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.
        {
            VariableChoice = Rnd.Next(0, 5);
            long ReadValue = 0;
            reader.ReadLong("", ref ReadValue);
            reader.ReadLong("", ref ValueCheckSum);
            reader.ReadLong("", ref Modulus);
            return DoSubLoad(ReadValue);
        }//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.

        public bool LoadObfiscatorValuesFromFile(System.Random Rnd, BinaryReader binaryreader)//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.
        {
            VariableChoice = Rnd.Next(0, 5);
            long ReadValue = 0;
            ReadValue = binaryreader.ReadInt64();
            ValueCheckSum = binaryreader.ReadInt64();
            Modulus = binaryreader.ReadInt64();
            return DoSubLoad(ReadValue);
        }//Load Obfiscated Values from file - This also Randomizes the storage location of the Obfiscated value.

        private bool DoSubLoad(long Value)
        {
            // Only the slot at VariableChoice gets the loaded value. The other four get random
            // numbers from 0 to 9999, so the real value cannot be found by its position alone.
            for (int VariableID = 0; VariableID < 5; VariableID++)
            {
                if (VariableID == VariableChoice)
                {
                    switch (VariableChoice)
                    {
                        case 0:
                            {
                                CoreVariable0 = Value;
                                break;
                            }
                        case 1:
                            {
                                CoreVariable1 = Value;
                                break;
                            }
                        case 2:
                            {
                                CoreVariable2 = Value;
                                break;
                            }
                        case 3:
                            {
                                CoreVariable3 = Value;
                                break;
                            }
                        case 4:
                            {
                                CoreVariable4 = Value;
                                break;
                            }
                    }
                }
                else
                {
                    switch (VariableID)
                    {
                        case 0:
                            {
                                CoreVariable0 = Game1.Rnd.Next(0, 10000);
                                break;
                            }
                        case 1:
                            {
                                CoreVariable1 = Game1.Rnd.Next(0, 10000);
                                break;
                            }
                        case 2:
                            {
                                CoreVariable2 = Game1.Rnd.Next(0, 10000);
                                break;
                            }
                        case 3:
                            {
                                CoreVariable3 = Game1.Rnd.Next(0, 10000);
                                break;
                            }
                        case 4:
                            {
                                CoreVariable4 = Game1.Rnd.Next(0, 10000);
                                break;
                            }
                    }
                }
            }
            // The file's checksum and remainder were read before this call, so the result tells
            // whether the loaded value agrees with its own saved checksum.
            return CheckVallidationIsAcurate();
        }

        public bool AddOrRemoveValue(long ValueToAdd)//Add Or Remove Value - Used for Score ext...
        {
            // When the check fails, the stored value is left as it is and the amount is not added.
            if (CheckVallidationIsAcurate() == true)
            {
                SetValue(GetValue() + ValueToAdd);
                ForceVallidate();
                return true;
            }
            else//Vallidation Failed
            {

                return false;
            }
        }//Add Or Remove Value - Used for Score ext...

        public bool SetNewValue(int NewValue)//Used for Just a normal set
        {
            if (CheckVallidationIsAcurate() == true)
            {
                SetValue(NewValue);
                ForceVallidate();
                return true;
            }
            else//Vallidation Failed
            {

                return false;
            }
        }//Used for Just a normal set

        public bool SmartAddValue_MinimumThreshold(bool QukcAdd, long ValueToAddOrRemove, long Min, long ErrorValue = 0)//Has Minimum Value
        {
            bool ThresholdReached = false;
            long CurrentValue = SmartGetValue(QukcAdd, ErrorValue);
            // The sum is stored only when it is at least Min; otherwise the value stays unchanged.
            // The result is true only when the sum lands exactly on Min. For example, with current
            // 5 and Min 0, adding -5 stores 0 and returns true, while adding -6 stores nothing and
            // returns false.
            if ((CurrentValue + ValueToAddOrRemove) >= Min)
            {
                ForceSetNewValue(Game1.Rnd, CurrentValue + ValueToAddOrRemove);
            }
            if ((CurrentValue + ValueToAddOrRemove) == Min)
            {
                ThresholdReached = true;
            }
            return ThresholdReached;
        }//Has Minimum Value

        public long SmartGetValue(bool QuickGet, long ErrorValue = 0)//This should be used for most time gets...
        {
            // The quick path skips the checksum check entirely and returns whatever is in the
            // slot.
            if (QuickGet == true)
                return GetUnvallidatedValue();
            bool VallidateSucceeded = false;
            long CurrentValue = GetvallidateValue(ref VallidateSucceeded);
            // A failed check overwrites the value with ErrorValue and rebuilds the checksum, so
            // later reads pass validation with that value.
            if (VallidateSucceeded == false)//Failed, Set Value To Error Level
            {
                ForceSetNewValue(Game1.Rnd, ErrorValue);
                return ErrorValue;
            }
            else//Return Vallidated Current Value
            {
                return CurrentValue;
            }
        }

        public long GetUnvallidatedValue()//Returns the value without vallidation
        {
            return GetValue();
        }

        public long GetvallidateValue(ref bool VallidationSucceeded)
        {
            if (CheckVallidationIsAcurate() == true)
            {
                VallidationSucceeded = true;
                return GetValue();
            }
            // The 0 returned on failure is not the stored value. Callers must look at
            // VallidationSucceeded.
            VallidationSucceeded = false;
            return 0;
        }

        private void ForceVallidate()//Refreshes The Obfiscation
        {
            long CurrentValue = GetValue();
            // The checksum is ((value + 1) * 3 - 1) * 2, so 10 gives 64, and GetCheckSumToValue
            // must undo exactly these steps. The remainder is the value % 3, so 10 gives 1. If
            // either formula changes here, saved data and the check will stop matching.
            ValueCheckSum = (((CurrentValue + 1) * 3) - 1) * 2; //Add 1 to the value, then multply that by 3, the subtract 1, then multply that by 2// This is what generates the obfiscated CheckSum - Must be repeated in Get ValueFromCheckSum()
            Modulus = CurrentValue % 3; //Must do the same here  // This is what generates the Modulus
        }//Refreshes The Obfiscation

        private long GetCheckSumToValue(ref long ExpectedModulus)
        {
            // This reverses ForceVallidate step by step: 64 / 2 = 32, + 1 = 33, / 3 = 11, - 1 =
            // 10. The remainder is then recomputed from the recovered value, not read from the
            // field.
            long ReturnValue = (((ValueCheckSum / 2) + 1) / 3) - 1;
            ExpectedModulus = ReturnValue % 3;
            return ReturnValue;
        }

        public bool CheckVallidationIsAcurate()//true means Vallidation Has Succeeded
        {
            long CurrentValue = GetValue();
            long ExpectedModulus = 0;
            long GeneratedCheckSum = GetCheckSumToValue(ref ExpectedModulus);
            // The check passes only when the live slot matches the value recovered from the
            // checksum and the stored remainder matches the recomputed one. A change to just one
            // of the three fields makes it fail.
            if ((GeneratedCheckSum == CurrentValue) && (ExpectedModulus == Modulus))
            {//Success
                return true;
            }
            else
            {//failed
                return false;
            }
        }

        /// <summary>
        /// This keeps the smaller of the slot value and the value recovered from the checksum. For
        /// example, slot 12 with a checksum for 10 becomes 10. It then rebuilds the checksum so the
        /// pair validates again.
        /// </summary>
        public void ResetValueToLowestFromCheckSum()//this is used if mismatch occors cause by new core crashes, etc... its going to reset important values, somtimes it reset them too high, so its better to just set it to lowest,  you cannt screw the people over for too much.
        {
            long CurrentValue = GetValue();
            long ExpectedModulus = 0;
            long GeneratedCheckSum = GetCheckSumToValue(ref ExpectedModulus);
            long Min = Math.Min(CurrentValue, GeneratedCheckSum);
            Modulus = ExpectedModulus; //Set New Modulus
            SetValue(Min); //Set New Value
            ForceVallidate();
        }

        private void SetValue(long NewValue)
        {
            // Any choice outside 1 to 3 that is not 0 writes to CoreVariable4.
            switch (VariableChoice)
            {
                case 0:
                    {
                        CoreVariable0 = NewValue;
                        break;
                    }
                case 1:
                    {
                        CoreVariable1 = NewValue;
                        break;
                    }
                case 2:
                    {
                        CoreVariable2 = NewValue;
                        break;
                    }
                case 3:
                    {
                        CoreVariable3 = NewValue;
                        break;
                    }
                default:
                    {
                        CoreVariable4 = NewValue;
                        break;
                    }
            }
        }

        private long GetValue()
        {
            long ReturnValue = 0;
            // A choice outside 0 to 4 leaves the result at 0.
            switch (VariableChoice)
            {
                case 0:
                    {
                        ReturnValue = CoreVariable0;
                        break;
                    }
                case 1:
                    {
                        ReturnValue = CoreVariable1;
                        break;
                    }
                case 2:
                    {
                        ReturnValue = CoreVariable2;
                        break;
                    }
                case 3:
                    {
                        ReturnValue = CoreVariable3;
                        break;
                    }
                case 4:
                    {
                        ReturnValue = CoreVariable4;
                        break;
                    }
            }
            return ReturnValue;
        }
    }//Longfiscator
}//Name Space
