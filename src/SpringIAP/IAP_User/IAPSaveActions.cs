/*
 * Tracks each in-app purchase through the lists held by IAPUser and moves entries between them as
 * store and server results arrive. A purchase returned by the store enters FailedTransactions. A
 * validated success moves it to UncomsumedTransactions, the game's local consume moves it to the
 * waiting set, and the platform's consume response moves it to CompletedTransactions. Successes
 * the server could not validate sit in NonConnectedTransactions and raise a counter. That counter
 * and a fraud flag decide whether the player is credited before validation. PurchaseSet handles
 * duplicate checks, retry selection and persistence, and PurchaseEntry stores the identifier,
 * receipt and token of one purchase on one platform.
 */
using System;
using System.Collections.Generic;
using SpringIAP.Purchase;
using SEngine;
using System.IO;

namespace SpringIAP.IAP_User
{
    /// <summary>
    /// Indexes into PurchaseEntry.PurchaseData, and Count is that array's length; a new field
    /// placed before Count also changes the size written with every saved entry.
    /// </summary>
    public enum PurchaseDataType
    {
        PurchaseIdentifier = 0,
        RecieptID,
        PurchaseToken,
        Count,
    }

    /// <summary>
    /// Holds everything needed to retry a failed purchase, confirm one that timed out, or remember 
    /// ones that are waiting for consumption.
    /// </summary>
    public class IAPUser
    {
        /// <summary>
        /// AddNewEntry refuses a second entry with the same identifier and receipt, so each of
        /// these lists holds a given purchase at most once.
        /// </summary>
        public PurchaseSet FailedTransactions;
        public PurchaseSet UncomsumedTransactions;
        /// <summary>
        /// Each entry added here by PurchaseCallBackCompleted raises
        /// NumberOfUnvalidatedSuccessPurchases, and the count drops again when a later success or
        /// validation takes the entry out.
        /// </summary>
        public PurchaseSet NonConnectedTransactions;
        /// <summary>
        /// Purchases the game has consumed locally that still await the platform's consume response
        /// before ConsumePurchaseOnPlatfromHolderResponse moves them to CompletedTransactions.
        /// </summary>
        public PurchaseSet CompletedTransactions_WaitingForConsumptionFromPlatformHolder;
        public PurchaseSet CompletedTransactions;
        public PurchaseSet FraudulentTransactions;
		/// <summary>
		/// Static, so one set is shared by every IAPUser; MergeTransientToFailed copies its
		/// unmatched entries into FailedTransactions and then empties it.
		/// </summary>
		internal static PurchaseSet TransientUnconsumedPurchases = new PurchaseSet() ;

        /// <summary>
        /// Outstanding unvalidated successes. While this is above zero, or the flag below is set, a
        /// further unvalidated success is recorded but not credited.
        /// </summary>
        int NumberOfUnvalidatedSuccessPurchases;
        /// <summary>
        /// Set by a server rejection; only ValidateOldPurchaseResult clears it, when the
        /// unvalidated count returns to zero.
        /// </summary>
        bool IsThisFuckerAHacker;
        /// <summary>
        /// Outcome of the most recent unvalidated success only; other results leave it unchanged.
        /// </summary>
        bool lastUnvalidatedSuccessPutIntoUnconsumedList;

        public IAPUser()
        {
            // The main bookkeeping for purchases.
            CompletedTransactions = new PurchaseSet();
            FailedTransactions = new PurchaseSet();
            UncomsumedTransactions = new PurchaseSet();
            NonConnectedTransactions = new PurchaseSet();
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder = new PurchaseSet();
            FraudulentTransactions = new PurchaseSet();
        }

        /// <summary>
        /// Looks only at the fraud flag, not at the number of unvalidated purchases.
        /// </summary>
        public bool CanGiveBenefitOfDoubt()
        {
            return !IsThisFuckerAHacker;
        }

        /// <summary>
        /// Returns the failed transaction
        /// </summary>
        public PurchaseEntry PlatformHolderReturnedToClient(string[] data)
        {
            // The new entry takes the active platform and needs at least three data elements. If
            // FailedTransactions already holds the same identifier and receipt, the set keeps its
            // old entry, but this new object is still returned.
            PurchaseEntry thisEntry = new PurchaseEntry(data);
            FailedTransactions.AddNewEntry(thisEntry);
            return thisEntry;
        }

        /// <summary>
        /// Routes one purchase result into the lists; TimeOut, PlayerCancellled and any state
        /// without a case leave everything unchanged.
        /// </summary>
        public void PurchaseCallBackCompleted(PurchaseEntry PuchaseEntry, PurchaseState Result)
        {
            switch (Result)
            {
                case PurchaseState.PurchaseSuccess:
                    // A purchase was completed, remove it from the Failed list (if it exists) and
                    // the NonConnected list (if it exists) and place it into the
                    // UncomsumedTransactions list.

                    bool IsConsumable = false;

                    // ReturnThisEntry matches on identifier and receipt only and removes the
                    // match, so a success clears the purchase from the retry lists whatever
                    // platform it was stored under.
                    if (FailedTransactions.ReturnThisEntry(PuchaseEntry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PuchaseEntry.PurchaseData[(int)PurchaseDataType.RecieptID], true) != null)
                    {
                        IsConsumable = true;
                    }
                    if (NonConnectedTransactions.ReturnThisEntry(PuchaseEntry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PuchaseEntry.PurchaseData[(int)PurchaseDataType.RecieptID], true) != null)
                    {
                        // For example, a count of 2 drops to 1 here, which still keeps the next
                        // unvalidated success from being credited.
                        NumberOfUnvalidatedSuccessPurchases--;
                        IsConsumable = true;
                    }

                    // A purchase already credited as an unvalidated success is in this list with
                    // the same identifier and receipt, so AddNewEntry adds nothing and the player
                    // is not credited twice.
                    UncomsumedTransactions.AddNewEntry(PuchaseEntry);

                    break;
                case PurchaseState.NoServerConnection_UnvallidatedSuccess:
                    // Could be a network problem or other reason we lost the Server.
                    
                    NonConnectedTransactions.AddNewEntry(PuchaseEntry);
                    // Worked example: a first unvalidated success with count 0 and no flag is
                    // credited and the count becomes 1; a second one before any validation sees 1,
                    // is withheld, and the count becomes 2.
                    if (NumberOfUnvalidatedSuccessPurchases < 1 && IsThisFuckerAHacker == false)
                    {
                        // Give consumable to player only if there are no other unvalidated purchases. 
                        // No server connection means our server is not accounting for purchases.
                        UncomsumedTransactions.AddNewEntry(PuchaseEntry);
                        lastUnvalidatedSuccessPutIntoUnconsumedList = true;
                    }
                    else
                    {
                        lastUnvalidatedSuccessPutIntoUnconsumedList = false;
                    }
                    NumberOfUnvalidatedSuccessPurchases++;
                    break;
                case PurchaseState.RejectedBySpringServer:
                    // Entry rejected, maybe a hacker. Put in a fraudulent list
                    // and set IsThisFuckerAHacker = true.

                    FraudulentTransactions.AddNewEntry(PuchaseEntry);
                    
                    IsThisFuckerAHacker = true;
                    break;
                case PurchaseState.TimeOut:
                case PurchaseState.PlayerCancellled:
                    break;
            }
        }

        public bool WasLastUnvalidatedPurchaseGivenToPlayer()
        {
            return lastUnvalidatedSuccessPutIntoUnconsumedList;
        }

        /// <summary>
        /// A purchase counts as ready if it is in the shared transient set and not yet completed,
        /// or if it is unconsumed on the active platform.
        /// </summary>
        public bool AreTherePurchasesReadyToConsume()
		{
			// Counts transient entries on the active platform that match a completed entry; a
			// transient entry that matches several completed entries is counted once per match.
			int PurchasesInTransient_AlreadyInComplete = 0;
			SEngine.PlatformName platform = Flags.GetActivePlatform() ;
			if (TransientUnconsumedPurchases.entries.Count > 0) {
				for (int i = 0; i < TransientUnconsumedPurchases.entries.Count; i++) {
					if (platform == TransientUnconsumedPurchases.entries [i].platform) {
						for (int j = 0; j < CompletedTransactions.entries.Count; j++) {
							if (CompletedTransactions.entries [j].CheckDuplicate (TransientUnconsumedPurchases.entries [i])) {
								PurchasesInTransient_AlreadyInComplete++;
							}
						}
					}
				}
			}

			// Example: three transient entries with two already completed gives 2 < 3, so the
			// result is true. Transient entries from another platform are never counted as
			// completed, so they alone keep this true.
			if (TransientUnconsumedPurchases.entries.Count > 0 && PurchasesInTransient_AlreadyInComplete < TransientUnconsumedPurchases.entries.Count) {
				return true ;
			} else {
				return (UncomsumedTransactions.GetCountForThisPlatform()) > 0;
			}
		}

        /// <summary>
        /// Collects unconsumed entries for the active platform into a new list. When the set is
        /// empty, the set's own entries list is returned instead.
        /// </summary>
        public List<PurchaseEntry> GetPurchasesThatAreReadyToConsume_byGame()
        {   
            if (UncomsumedTransactions.entries.Count > 0)
            {
                List<PurchaseEntry> ListToReturn = new List<PurchaseEntry>();
                for (int i = 0; i < UncomsumedTransactions.entries.Count; i++)
                {
					if (UncomsumedTransactions.entries [i].platform == Flags.GetActivePlatform()) {
						ListToReturn.Add (UncomsumedTransactions.entries [i]);
					}
                }

                return ListToReturn;
            }
            return UncomsumedTransactions.entries;
        }

        /// <summary>
        /// Moves one unconsumed purchase into the waiting set and returns true. Returns false when
        /// the purchase was not unconsumed or is already waiting or completed.
        /// </summary>
        public bool GiveStuffToPlayer_localConsume(PurchaseEntry PurchaseToConsume)
        {
            bool MovedFromTransient = false;
            // This removal happens first and stands even when false is returned, so a purchase
            // already waiting or completed still leaves UncomsumedTransactions.
            PurchaseEntry entry_ReadyToMove = UncomsumedTransactions.ReturnThisEntry(PurchaseToConsume.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PurchaseToConsume.PurchaseData[(int)PurchaseDataType.RecieptID], true);

            // These two lookups do not remove anything; a match in either one stops a second copy
            // from entering the waiting set.
            if (CompletedTransactions_WaitingForConsumptionFromPlatformHolder.ReturnThisEntry(PurchaseToConsume.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PurchaseToConsume.PurchaseData[(int)PurchaseDataType.RecieptID], false) != null)
            {
                MovedFromTransient = true;
            }
            if(CompletedTransactions.ReturnThisEntry(PurchaseToConsume.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PurchaseToConsume.PurchaseData[(int)PurchaseDataType.RecieptID], false) != null)
            {
                MovedFromTransient = true;
            }

            if (entry_ReadyToMove != null && MovedFromTransient == false)
            {
                CompletedTransactions_WaitingForConsumptionFromPlatformHolder.AddNewEntry(entry_ReadyToMove);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the server's answer for a retried purchase. Unlike PurchaseCallBackCompleted,
        /// removal here goes through TryToRemoveThisEntry, which also requires the platform to
        /// match.
        /// </summary>
        public void ValidateOldPurchaseResult(PurchaseEntry purchaseEntry, PurchaseState result)
        {
            if (result == PurchaseState.PurchaseSuccess)
            {
                bool removedFromNonConnected = NonConnectedTransactions.TryToRemoveThisEntry(purchaseEntry);
                if (removedFromNonConnected == true)
                {
                    UncomsumedTransactions.AddNewEntry(purchaseEntry);
                    NumberOfUnvalidatedSuccessPurchases--;

                    // When the count reaches zero the flag is cleared, so a user flagged by a
                    // rejection is given the benefit of the doubt again once every unvalidated
                    // success is confirmed.
                    if (NumberOfUnvalidatedSuccessPurchases == 0)
                    {
                        IsThisFuckerAHacker = false;
                    }
                }

                bool removedFromFailed = FailedTransactions.TryToRemoveThisEntry(purchaseEntry);
                // The NonConnected branch has already credited the purchase, so the Failed branch
                // adds it only when that branch did not.
                if (removedFromFailed == true && removedFromNonConnected == false)
                {
                    UncomsumedTransactions.AddNewEntry(purchaseEntry);
                }
            }
            else if (result == PurchaseState.RejectedBySpringServer)
            {
                // A rejection is treated as fraud only for an entry still in FailedTransactions; a
                // rejected entry from NonConnectedTransactions stays where it is.
                bool removedFromFailed = FailedTransactions.TryToRemoveThisEntry(purchaseEntry);
                if (removedFromFailed == true)
                {
                    FraudulentTransactions.AddNewEntry(purchaseEntry);
                    IsThisFuckerAHacker = true;
                }
            }
            else
            {
                // Any other result uses up one retry on the passed object. When that object is the
                // list entry returned by GetNextPurchasesToRetry, retry selection stops offering
                // it once the count reaches MaxRetries.
                purchaseEntry.AttemptsToVallidate++;
            }
        }

        /// <summary>
        /// Merges the shared transient purchases first, so call this before
        /// GetNextPurchasesToRetry; only FailedTransactions is checked, not
        /// NonConnectedTransactions.
        /// </summary>
        public bool CheckHasPurchasesToRetry(int MaxRetries)
        {
            MergeTransientToFailed();
            return FailedTransactions.CheckRetries(MaxRetries);
        }

        private void MergeTransientToFailed()
        {
            // Transient entries already completed, waiting or fraudulent on the same platform are
            // dropped, and ones already in FailedTransactions are refused by AddNewEntry.
            if (TransientUnconsumedPurchases.entries.Count > 0)
            {
                for (int i = 0; i < TransientUnconsumedPurchases.entries.Count; i++)
                {
                    if (IsThisPurchaseInAnotherList(TransientUnconsumedPurchases.entries[i]) == false)
                    {
                        FailedTransactions.AddNewEntry(TransientUnconsumedPurchases.entries[i]);
                    }
                }
                // The static set is emptied for every IAPUser, not just this one.
                TransientUnconsumedPurchases.entries = new List<PurchaseEntry>();
            }
        }

        private bool IsThisPurchaseInAnotherList(PurchaseEntry entry)
        {
            for (int i = 0; i < CompletedTransactions.entries.Count; i++)
            {
                if (CompletedTransactions.entries[i].CheckDuplicate(entry) == true)
                {
                    return true;
                }
            }
            for (int i = 0; i < CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries.Count; i++)
            {
                if (CompletedTransactions_WaitingForConsumptionFromPlatformHolder.entries[i].CheckDuplicate(entry) == true)
                {
                    return true;
                }
            }
            for (int i = 0; i < FraudulentTransactions.entries.Count; i++)
            {
                if (FraudulentTransactions.entries[i].CheckDuplicate(entry) == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The counter holds how many retriable entries this pass has already handed out and rises
        /// by one per entry returned. Both sets share it: if Failed has two retriable entries,
        /// calls with 0 and 1 return them and reach 2, and the next call asks
        /// NonConnectedTransactions for its third retriable entry.
        /// </summary>
        public PurchaseEntry GetNextPurchasesToRetry(ref int NumberOfEntriesRetried, int MaxRetries)
        {
            PurchaseEntry PotentialPurchase = FailedTransactions.GetNextPurchasesToRetry(ref NumberOfEntriesRetried, MaxRetries);
            if (PotentialPurchase == null)
            {
                PotentialPurchase = NonConnectedTransactions.GetNextPurchasesToRetry(ref NumberOfEntriesRetried, MaxRetries);
            }

            return PotentialPurchase;
        }

        /// <summary>
        /// Last step of a purchase. Returns false, changing nothing, when the purchase was not in
        /// the waiting set.
        /// </summary>
        public bool ConsumePurchaseOnPlatfromHolderResponse(PurchaseEntry PurchaseToConsume)
        {
            PurchaseEntry RemovedPurchase = CompletedTransactions_WaitingForConsumptionFromPlatformHolder.ReturnThisEntry(PurchaseToConsume.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier], PurchaseToConsume.PurchaseData[(int)PurchaseDataType.RecieptID], true);
            if (RemovedPurchase != null)
            {
                CompletedTransactions.AddNewEntry(RemovedPurchase);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The order must match LoadIAPUser(Reader): flag, count, then the six sets in this order.
        /// AttemptsToVallidate is not part of an entry's record, so loaded entries start with zero
        /// attempts.
        /// </summary>
        public void SaveIAPUser(Writer writer)
        {
            writer.WriteBool("s", IsThisFuckerAHacker);
            writer.WriteInt("s", NumberOfUnvalidatedSuccessPurchases);

            CompletedTransactions.SavePurchaseSet(writer);
            FailedTransactions.SavePurchaseSet(writer);
            UncomsumedTransactions.SavePurchaseSet(writer);
            NonConnectedTransactions.SavePurchaseSet(writer);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.SavePurchaseSet(writer);
            FraudulentTransactions.SavePurchaseSet(writer);
            
        }

        /// <summary>
        /// Uses the same order as the Writer overload, but each set writes at most its last 20
        /// entries, so older entries do not survive a binary save and reload.
        /// </summary>
        public void SaveIAPUser(BinaryWriter binarywriter)
        {
            binarywriter.Write(IsThisFuckerAHacker);
            binarywriter.Write(NumberOfUnvalidatedSuccessPurchases);

            CompletedTransactions.SavePurchaseSet(binarywriter);
            FailedTransactions.SavePurchaseSet(binarywriter);
            UncomsumedTransactions.SavePurchaseSet(binarywriter);
            NonConnectedTransactions.SavePurchaseSet(binarywriter);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.SavePurchaseSet(binarywriter);
            FraudulentTransactions.SavePurchaseSet(binarywriter);

        }

        /// <summary>
        /// Each set's list is replaced by what is read, not merged with what it held.
        /// </summary>
        public void LoadIAPUser(Reader reader)
        {
            reader.ReadBool("s", ref IsThisFuckerAHacker);
            reader.ReadInt("s", ref NumberOfUnvalidatedSuccessPurchases);

            CompletedTransactions.LoadPurchaseSet(reader);
            FailedTransactions.LoadPurchaseSet(reader);
            UncomsumedTransactions.LoadPurchaseSet(reader);
            NonConnectedTransactions.LoadPurchaseSet(reader);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.LoadPurchaseSet(reader);
            FraudulentTransactions.LoadPurchaseSet(reader);

        }

        /// <summary>
        /// Reads Boolean then Int32 to match the bool and int writes in SaveIAPUser(BinaryWriter).
        /// </summary>
        public void LoadIAPUser(BinaryReader binaryreader)
        {
            IsThisFuckerAHacker = binaryreader.ReadBoolean();
            NumberOfUnvalidatedSuccessPurchases = binaryreader.ReadInt32();

            CompletedTransactions.LoadPurchaseSet(binaryreader);
            FailedTransactions.LoadPurchaseSet(binaryreader);
            UncomsumedTransactions.LoadPurchaseSet(binaryreader);
            NonConnectedTransactions.LoadPurchaseSet(binaryreader);
            CompletedTransactions_WaitingForConsumptionFromPlatformHolder.LoadPurchaseSet(binaryreader);
            FraudulentTransactions.LoadPurchaseSet(binaryreader);
        }
    }

    /// <summary>
    /// One purchase: identifier, receipt and token strings indexed by PurchaseDataType, the
    /// platform it belongs to, and a count of validation attempts.
    /// </summary>
    public class PurchaseEntry
    {
        public PlatformName platform;

        public int AttemptsToVallidate;
        public string[] PurchaseData;

        public PurchaseEntry(string[] data)
        {
            // Takes whichever platform is active when the entry is built.
            platform = Flags.GetActivePlatform();
                    
            PurchaseData = new string[(int)PurchaseDataType.Count];
            PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] = data[(int)PurchaseDataType.PurchaseIdentifier];
            PurchaseData[(int)PurchaseDataType.RecieptID ] = data[(int)PurchaseDataType.RecieptID];
            // Fewer than three data elements ends in an exception; elements beyond the third are
            // ignored.
            if (data.Length < 3) {
				throw new Exception ("Purchase token not passed in! Google needs it") ;
			}
			PurchaseData[(int)PurchaseDataType.PurchaseToken ] = data[(int)PurchaseDataType.PurchaseToken];
        }

        public PurchaseEntry(SEngine.Reader reader)
        {
            // This value is then replaced by the platform stored in the record.
            platform = Flags.GetActivePlatform();
            LoadThisPurchaseEntry(reader);
        }

        public PurchaseEntry(BinaryReader reader)
        {
            platform = Flags.GetActivePlatform();
            LoadThisPurchaseEntry(reader);
        }

        public string GetIdentifier()
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier];
        }

        /// <summary>
        /// Ignores platform; ReturnThisEntry and so most of IAPUser's lookups use this form.
        /// </summary>
        public bool CheckDuplicate(string _Identifier, string _Reciept)
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == _Identifier && PurchaseData[(int)PurchaseDataType.RecieptID] == _Reciept;
        }

        /// <summary>
        /// Also requires the same platform; used by TryToRemoveThisEntry and the transient and
        /// other-list checks.
        /// </summary>
        public bool CheckDuplicate(PurchaseEntry entry)
        {
            return PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == entry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] && 
            	PurchaseData[(int)PurchaseDataType.RecieptID] == entry.PurchaseData[(int)PurchaseDataType.RecieptID] &&
            	platform == entry.platform ;
        }

        public void SaveThisPurchaseEntry(Writer writer)
        {
            writer.WriteInt("s", (int)platform);
            // Writes Count as the size, then PurchaseData.Length strings; the two agree for
            // entries built from data, whose array has Count elements.
            writer.WriteInt("s", (int)PurchaseDataType.Count);
            for (int i = 0; i < PurchaseData.Length; i++)
            {
                writer.WriteString("s", PurchaseData[i]);
            }
        }

        public void SaveThisPurchaseEntry(BinaryWriter binarywriter)
        {
            binarywriter.Write((int)platform);
            binarywriter.Write((int)PurchaseDataType.Count);
            for (int i = 0; i < PurchaseData.Length; i++)
            {
                binarywriter.Write(PurchaseData[i]);
            }
        }

        private void LoadThisPurchaseEntry(Reader reader)
        {
            int platformtype = 0;
            reader.ReadInt("s", ref platformtype);
            platform = (PlatformName)platformtype;

            int PurchaseDataSize = 0;
            reader.ReadInt("s", ref PurchaseDataSize);
            
            // The array takes the size stored in the record, not PurchaseDataType.Count.
            PurchaseData = new string[PurchaseDataSize];
            for (int i = 0; i < PurchaseDataSize; i++)
            {
                reader.ReadString("s", ref PurchaseData[i]);
            }
        }

        private void LoadThisPurchaseEntry(BinaryReader binaryreader)
        {
            platform = (PlatformName)binaryreader.ReadInt32();
            int PurchaseDataSize = binaryreader.ReadInt32();

            PurchaseData = new string[PurchaseDataSize];
            for (int i = 0; i < PurchaseDataSize; i++)
            {
                PurchaseData[i] = binaryreader.ReadString();
            }
        }


        
    }

    /// <summary>
    /// A list of entries with duplicate-checked adds, platform-filtered counting and retry
    /// selection, and binary saving capped at 20 entries.
    /// </summary>
    public class PurchaseSet
    {
        public List<PurchaseEntry> entries;

        public PurchaseSet()
        {
            entries = new List<PurchaseEntry>();
        }

        /// <summary>
        /// The inner call's result is dropped, so callers cannot tell whether the entry was a
        /// duplicate.
        /// </summary>
        public void AddNewEntry(string[] data)
        {
            AddNewEntry(new PurchaseEntry(data));
        }

        /// <summary>
        /// Adds entries to each respective list. Will detect duplicates and
        /// return false if one is found and the data is not added.
        /// </summary>
        public bool AddNewEntry(PurchaseEntry Entry)
        {
            // Duplicates are judged by identifier and receipt only; an entry with the same pair
            // from another platform is also refused.
            bool IsDuplicateEntry = false;
            // The list will never have enough entries to look like an epic poem so
            // a linear search is sufficient.
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] == Entry.PurchaseData[(int)PurchaseDataType.PurchaseIdentifier] &&
                    entries[i].PurchaseData[(int)PurchaseDataType.RecieptID] == Entry.PurchaseData[(int)PurchaseDataType.RecieptID])
                {
                    // A matching entry was found.
                    IsDuplicateEntry = true;
                }
            }
            if (IsDuplicateEntry == false)
            {
                entries.Add(Entry);
                return true;
            }
            return false;
        }

        public bool TryToRemoveThisEntry(PurchaseEntry entry)
        {
            // Scans from the end and removes only the last match, and the match must also be on
            // the same platform.
            for (int i = entries.Count - 1; i > -1; i--)
            {
                if (entry.CheckDuplicate(entries[i]) == true)
                {
                    entries.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the matching entry from this set, optionally removing it.
        /// </summary>
        public PurchaseEntry ReturnThisEntry(string Identifier, string Reciept, bool AlsoRemoveFromList)
        {
            // Scans from the end, so among matches the most recently added entry is returned;
            // matching ignores platform.
            for (int i = entries.Count - 1; i > -1; i--)
            {
                if (entries[i].CheckDuplicate(Identifier, Reciept) == true)
                {
                    PurchaseEntry ReturnEntry = entries[i];
                    if (AlsoRemoveFromList == true)
                    {
                        entries.RemoveAt(i);
                    }
                    return ReturnEntry;
                }
            }
            
            return null;
        }

        public int GetCountForThisPlatform()
        {
            int count = 0;

            PlatformName platform = Flags.GetActivePlatform();
            for (int i = 0; i < entries.Count; i++)
            {
                if (platform == entries [i].platform) {
					count++;
				}
            }

            return count;
        }

        /// <summary>
        /// True if any entry on the active platform has fewer than MaxRetries attempts.
        /// </summary>
        public bool CheckRetries(int MaxRetries)
        {
            var platform = Flags.GetActivePlatform();

            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].AttemptsToVallidate < MaxRetries && platform == entries[i].platform)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the (counter + 1)th entry on the active platform with attempts below MaxRetries
        /// and raises the counter. For example, a counter of 1 skips the first such entry, returns
        /// the second and leaves 2. Returns null with the counter unchanged when none is left.
        /// </summary>
        public PurchaseEntry GetNextPurchasesToRetry(ref int NumberOfEntriesRetried, int MaxRetries)
        {
            var platform = Flags.GetActivePlatform();
            int NumberRetriableEntriesInThisList = 0;
            for (int i = 0; i < entries.Count; i++)
            {
                if (entries[i].AttemptsToVallidate < MaxRetries && platform == entries[i].platform)
                {
                    NumberRetriableEntriesInThisList++;
                    if (NumberRetriableEntriesInThisList > NumberOfEntriesRetried)
                    {
                        // Found the next entry that we can retry for this method call.
                        NumberOfEntriesRetried += 1;
                        return entries[i];
                    }
                }
            }
            return null;
        }

        public void SavePurchaseSet(Writer writer)
        {
            // Writes the count first, then each entry, which is the layout LoadPurchaseSet(Reader)
            // reads.
            writer.WriteInt("s", entries.Count);
            for (int i = 0; i < entries.Count; i++)
            {
                entries[i].SaveThisPurchaseEntry(writer);
            }
        }

        public void SavePurchaseSet(BinaryWriter binarywriter)
        {
            // Keeps only the newest 20: with 25 entries this writes a count of 20, then entries 5
            // to 24.
            if (entries.Count > 20)
            {
                binarywriter.Write(20);
                for (int i = entries.Count - 20; i < entries.Count; i++)
                {
                    entries[i].SaveThisPurchaseEntry(binarywriter);
                }
            }
            else
            {
                binarywriter.Write(entries.Count);
                for (int i = 0; i < entries.Count; i++)
                {
                    entries[i].SaveThisPurchaseEntry(binarywriter);
                }
            }
        }

        public void LoadPurchaseSet(Reader reader)
        {
            int size = 0;
            // Replacing the list means loading discards the current entries.
            entries = new List<PurchaseEntry>();
            reader.ReadInt("s", ref size);
            for (int j = 0; j < size; j++)
            {
                PurchaseEntry entry = new PurchaseEntry(reader);

                // With 20 or fewer records, duplicates by identifier and receipt are dropped;
                // above 20, every record is kept as read.
                if (size <= 20)
                {
                    AddNewEntry(entry);
                }
                else
                {
                    entries.Add(entry);
                }
            }
        }

        public void LoadPurchaseSet(BinaryReader binaryreader)
        {
            entries = new List<PurchaseEntry>();
            int size = binaryreader.ReadInt32();
            for (int j = 0; j < size; j++)
            {
                PurchaseEntry entry = new PurchaseEntry(binaryreader);

                // The binary save writes at most 20 entries per set, so data it produced always
                // takes the duplicate-checked branch.
                if (size <= 20)
                {
                    AddNewEntry(entry);
                }
                else
                {
                    entries.Add(entry);
                }
            }
        }
    }
}
