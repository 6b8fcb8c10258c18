/*
 * Tracks one achievement's Submitted flag, Earned flag and progress fraction, and saves or loads
 * the two flags through either the keyed SEngine reader and writer or a raw binary stream.
 * SetProgress is the only method that moves progress. It raises progress and never lowers it,
 * clamps it at 1, and clears Submitted whenever progress grows, so callers can tell there is a
 * change still to send. ProgressAsPercent is not written by either save method.
 */
using Spring.Comms;

namespace BrasaVel.User
{
    public class AchievementStatus
    {
        public bool Submitted;

        public bool Earned;

        public float ProgressAsPercent;

        public AchievementStatus()
        {
            // A new status counts as already submitted, so nothing is pending until SetProgress
            // first raises progress.
            this.Submitted = true;
        }

        public void LoadAchievementStatus(SEngine.Reader reader)
        {
            // Reads must come in the same order SaveAchievementStatus writes, Submitted then
            // Earned, because both entries use the same key.
            reader.ReadBool("a", ref Submitted);
            reader.ReadBool("a", ref Earned);

        }

        public void LoadAchievementStatus(System.IO.BinaryReader binaryreader)
        {
            Submitted = binaryreader.ReadBoolean();
            Earned = binaryreader.ReadBoolean();

        }
        
        /// <summary>
        /// If returns true, the progressgot completed
        /// </summary>
        public bool SetProgress(float _Progress)
        {
            bool GotFullyComplete = false;


            if (_Progress > 1)
            {
                _Progress = 1;
            }

                // A value at or below the stored progress changes nothing, not even Submitted. For
                // example, after 0.5 a call with 0.3 leaves 0.5 and returns false.
                if (_Progress > this.ProgressAsPercent) // don't lower the progress
                {                   
                    this.ProgressAsPercent = _Progress;

                    if (this.ProgressAsPercent >= 1)
                    {
                        // Earned may already be true from a load while progress was still below 1,
                        // so the completion result is reported only on the false-to-true change.
                        if (Earned == false)
                        {
                            GotFullyComplete = true;
                        }
                        Earned = true;

                        
                    }

                    // Any rise in progress, full or partial, marks the status as needing
                    // submission again.
                    Submitted = false;
                }

            return GotFullyComplete;
        }

        public void SaveAchievementStatus(SEngine.Writer writer)
        {
            writer.WriteBool("a", this.Submitted);
            writer.WriteBool("a", this.Earned);
        }
        public void SaveAchievementStatus(System.IO.BinaryWriter binarywriter)
        {
            binarywriter.Write(this.Submitted);
            binarywriter.Write(this.Earned);
        }
    }
}
