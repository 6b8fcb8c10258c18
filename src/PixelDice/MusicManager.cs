/*
 * Plays the game's music through the XNA-style MediaPlayer, loading a Song per title from the
 * supplied ContentManager and fading between tracks. playsong switches tracks. BeginFadeOut arms a
 * fade that UpdateMusic advances each frame before starting the queued title. Both back off while
 * the device reports other music playing. ResumedApplication and CheckForCustomSoundTrack refresh
 * that state through Android's AudioManager, and a song pushed aside by outside music is restarted
 * from UpdateMusic once that music stops.
 */
using System.Timers;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using Android.App;
using Android.Content;
using Android.Runtime;

namespace PixelDice
{
    internal static class MusicManager
    {
        /// <summary>
        /// Re-checks for outside music after the app resumes and reacts only when that state has
        /// changed since the last check.
        /// </summary>
        public static void ResumedApplication()
        {
            // The flag is cleared first, so a restart is requested only when this call finds the
            // outside music has stopped.
            PlaySongUponResuming = false;

            if (CustomSoundtrack == false)
            {
                CustomSoundtrack = CheckForCustomSoundTrack();

                // Outside music has started, so the game's own track is stopped and set not to
                // loop, which avoids talking over it.
                if (CustomSoundtrack == true)
                {
                    MediaPlayer.Stop();
                    MediaPlayer.IsRepeating = false;
                }

            }
            else
            {
                CustomSoundtrack = CheckForCustomSoundTrack();

                if (CustomSoundtrack == false)
                {
                    // Outside music has ended, so the next UpdateMusic call restarts
                    // CurrentlyPlayingSong from the beginning.
                    PlaySongUponResuming = true;
                }
            }
        }

        private static int LastRandomBattleSong = -1;
        private static int SecondLastRandomBattleSOng = -1;
        internal static SongTitle CurrentlyPlayingSong;
        private static SongTitle SongToPlayNextAfterFade;
        private static Song song;
        private static bool FadeOut = false;
        private static float fadetime;
        private static float OriginalVolume;

        internal static bool PlayingCaptureGameMusic;

        //For Missing custom soundtrack
        private static bool PlaySongUponResuming;

        private static int checkCounter;

        internal static bool CustomSoundtrack = false;
        internal static bool resumedInterruptedCustomMusic = false;

        internal static void SetUpCustomSOundtrack()
        {
        }

        /// <summary>
        /// Starts SongToPlay unless it is already current and restart is false. The requested title
        /// is recorded even when outside music blocks playback, so it can be replayed later.
        /// </summary>
        public static void playsong(SongTitle SongToPlay, ref ContentManager MusicMngr, bool restart)
        {
            bool ReplayMusic = true;
            bool resumed = false;

            // Picking the current title again without restart does nothing. For example, calling
            // this with Town while Town plays leaves that track running uninterrupted.
            if (CurrentlyPlayingSong != SongToPlay || restart == true) //do not song a song that has already started unless the restart flag is set
            {
                MediaPlayer.Stop();
                resumed = true;
                CurrentlyPlayingSong = SongToPlay;
            }

            // This return comes after CurrentlyPlayingSong is updated, which is what lets
            // UpdateMusic replay the right title once outside music stops.
            if (IsCustomSoundtrackPlaying == true) { return; }

            if (resumed)
            {

                float VolumeDefault = 1f;

                MediaPlayer.Stop();
                MediaPlayer.IsRepeating = true;

                if (SongToPlay == SongTitle.IntroTrack)
                {
                    song = MusicMngr.Load<Song>("Music/AnIntroductionToTheSlayer");
                }
                else if (SongToPlay == SongTitle.CaptureDice)
                {
                    song = MusicMngr.Load<Song>("Music/TheRiseOfTheMastodon");
                }
                else if (SongToPlay == SongTitle.VictoryTune)
                {
                    song = MusicMngr.Load<Song>("Music/TheVictoriousAnnihilator");
                }
                else if (SongToPlay == SongTitle.Train)
                {
                    song = MusicMngr.Load<Song>("Music/TrainOfConsequences");
                    ReplayMusic = false;
                }
                else if (SongToPlay == SongTitle.SadTune)
                {
                    song = MusicMngr.Load<Song>("Music/SleepOfIsis");
                }
                else if (SongToPlay == SongTitle.BocBoc)
                {
                    song = MusicMngr.Load<Song>("Music/TheDemiseOfBocBoc");
                }
                else if (SongToPlay == SongTitle.Spa)
                {
                    song = MusicMngr.Load<Song>("Music/Spa");
                }
                else if (SongToPlay == SongTitle.Town)
                {
                    song = MusicMngr.Load<Song>("Music/Town");
                }
                else if (SongToPlay == SongTitle.RandomBattleMusic)
                {
                    bool foundsong = false;
                    while (foundsong == false)
                    {
                        int NumberOfTracksAvailable = 4; // amend to this number to add songs you create

                        // Next's upper bound is exclusive, so songnumber is 0 to 3; 2 loads the
                        // third track and 3 falls to the else branch.
                        int songnumber = Game1.Rnd.Next(0, NumberOfTracksAvailable);

                        foundsong = true;

                        // The previous pick shifts into the second-last slot before the new number
                        // is stored.
                        SecondLastRandomBattleSOng = LastRandomBattleSong;
                        LastRandomBattleSong = songnumber;

                        if (songnumber == 0)
                        {
                            song = MusicMngr.Load<Song>("Music/Dungeons_Of_Doom_Metal");
                        }
                        else if (songnumber == 1)
                        {
                            song = MusicMngr.Load<Song>("Music/Hall_Of_The_Death_Angel");
                        }
                        else if (songnumber == 2)
                        {
                            song = MusicMngr.Load<Song>("Music/TheDemiseOfBocBoc");
                        }
                        else
                        {
                            song = MusicMngr.Load<Song>("Music/AnIntroductionToTheSlayer");
                        }
                    }
                }
                // A title with no branch above, such as None, leaves song holding the last loaded
                // track, so that track is restarted.
                if (song != null)
                {
                    MediaPlayer.Stop();
                    MediaPlayer.Play(song);
                    // Volume is set after Play, back to the options level, which also undoes any
                    // volume left lowered by a fade.
                    MediaPlayer.Volume = Game1.MusicVolume;
                }
            }
        }
        /// <summary>
        /// Arms a fade that UpdateMusic carries out. The starting volume and the next title are
        /// captured here, and the call is ignored while outside music is in charge.
        /// </summary>
        public static void BeginFadeOut(float FadeOutTime, SongTitle nextsongtoplay)
        {
            if (CustomSoundtrack == false)
            {
                FadeOut = true;
                fadetime = FadeOutTime;
                OriginalVolume = MediaPlayer.Volume;
                SongToPlayNextAfterFade = nextsongtoplay;
            }
        }

        internal static void SetVolumeForOptions(float MusicVol)
        {
            // Skipped during a fade, so the option change doesn't reset the volume that
            // UpdateMusic is lowering step by step.
            if (CustomSoundtrack == false && FadeOut == false)
            {
                MediaPlayer.Volume = MusicVol;
            }
        }

        internal static bool IsCustomSoundtrackPlaying { get; private set; }

        /// <summary>
        /// Reports whether any music is active on the device according to Android's AudioManager,
        /// and stores the result in IsCustomSoundtrackPlaying.
        /// </summary>
        public static bool CheckForCustomSoundTrack()
        {
            resumedInterruptedCustomMusic = false;
            IsCustomSoundtrackPlaying = false;
            Android.Media.AudioManager _audio = (Android.Media.AudioManager)Application.Context.GetSystemService(Context.AudioService);

            if (_audio.IsMusicActive)
            {
                IsCustomSoundtrackPlaying = true;
            }

            return IsCustomSoundtrackPlaying;
        }

        public static void UpdateMusic(float DeltaTime, ref ContentManager MusicMngr)
        {
            // This is the restart requested by ResumedApplication. It is skipped if no title was
            // ever recorded.
            if (PlaySongUponResuming == true && CurrentlyPlayingSong != SongTitle.None)
            {
                playsong(CurrentlyPlayingSong, ref MusicMngr, true);
                PlaySongUponResuming = false;
            }

            if (CustomSoundtrack == false)
            {
                if (FadeOut == true)
                {
                    float rate = 0;
                    if (fadetime == 0) { rate = 1f; }
                    else
                    {
                        // The volume falls linearly to zero over fadetime seconds. For example,
                        // starting at 0.8 with fadetime 2 and a delta of 0.016 gives 0.0064 per
                        // frame, reaching zero after 125 frames. A fadetime of 0 uses a rate of 1,
                        // which silences the track in one frame.
                        rate = (OriginalVolume * DeltaTime) * (1 / fadetime);
                    }

                    float volume = MediaPlayer.Volume;
                    volume -= rate;
                    // The clamp stops the volume going negative, so the exact test against 0 below
                    // is reached.
                    volume = MathHelper.Max(volume, 0);

                    MediaPlayer.Volume = volume;

                    if (volume == 0f)
                    {
                        FadeOut = false;
                        // The current title is cleared before playsong runs, so it sees a change
                        // even when the next title matches the one that faded out. A None title
                        // leaves the music stopped.
                        CurrentlyPlayingSong = SongTitle.None;
                        MediaPlayer.Stop();
                        if (SongToPlayNextAfterFade != SongTitle.None)
                        {
                            playsong(SongToPlayNextAfterFade, ref MusicMngr, true);
                        }
                    }
                }
            }
        }
    }
}
