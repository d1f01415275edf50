/*
 * Singleton over an XACT audio engine, sound bank and wave bank, all loaded from Content when the
 * class is first used. One-shot clips go through PlayClip and are skipped while muted. Music cues
 * go through Music and stay tracked, so ControlMusic and ToggleSound can stop, pause or resume
 * them together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace tac
{
    public sealed class SoundEngine
    {
        static SoundEngine instance;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        /// <summary>
        /// Every cue started through Music is kept here until it has stopped and the next Music
        /// call lets it go. ControlMusic and ToggleSound act on all of them.
        /// </summary>
        List<Cue> music;
        bool mute;

        public bool Mute
        {
            get { return mute; }
            set { mute = value; }
        }

        static SoundEngine()
        {
            instance = new SoundEngine();
        }

        private SoundEngine()
        {
            audioEngine = new AudioEngine("Content/soundFile.xgs");
            soundBank = new SoundBank(audioEngine, "Content/SoundBank.xsb");
            waveBank = new WaveBank(audioEngine, "Content/WaveBank.xwb");
            music = new List<Cue>();
			audioEngine.Update ();
        }

        public static SoundEngine Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Runs once a frame, so the audio engine sees cues finish, stop, pause and resume.
        /// </summary>
        public void Update()
        {
            audioEngine.Update();
        }

        public void PlayClip(string clip)
        {
            if(!mute)
            { 
            Cue sound = soundBank.GetCue(clip);
            sound.Play();
	    }
        }

        public void SetCategoryVolume(string category, float volume)
        {
            audioEngine.GetCategory(category).SetVolume(volume);
        }

        public void SetCategoryVolume(string category, Vector2 speedVector)
        {
            // Volume grows with speed up to full at 1000. A speed vector of (300, 400) has length
            // 500, which gives volume 0.5.
            float speed = speedVector.Length();
            float volume;
            if(speed > 1000)
            {
                volume = 1;
            }
            else
            {
                volume = speed / 1000;
            }

			if (volume < 0)
			{
				volume = 0;
			}
			audioEngine.GetCategory(category).SetVolume(volume);

        }

        public void Music(string clip)
        {
            // FindAll builds a separate list first, so removing from music inside the loop does
            // not change the collection being enumerated.
            foreach (Cue stopped in music.FindAll(cue => cue.IsStopped))
            {
                stopped.Dispose();
                music.Remove(stopped);
            }
            music.Add(soundBank.GetCue(clip));
            int last = music.Count() - 1;
            
            // While muted, a new cue is started and then paused at once, so ToggleSound can resume
            // it later.
            music[last].Play();
	    
	    if(mute)
            {
		music[last].Pause();
	    }
			
        }

	//"Pause", "Resume", "Stop"
        public void ControlMusic(string instruction)
        {
            for (int i = 0; i <= music.Count() - 1; i++)
            {
                // Stop and Pause act only on playing cues, and Resume acts only on paused cues
                // while unmuted, so a muted game stays silent.
                if (instruction == "Stop" && music[i].IsPlaying)
                {
                    music[i].Stop(AudioStopOptions.AsAuthored);
                }
		
		else if (instruction == "Pause" && music[i].IsPlaying)
                {
                    music[i].Pause();
                }		
		
	        else if (instruction == "Resume" && music[i].IsPaused && !mute)
                {
                    music[i].Resume();
                }		
            }

        }
		
	public void ToggleSound()
	{
	// After the flip, unmuting resumes paused cues and muting pauses playing ones.
	mute = !mute;
	
	 for (int i = 0; i <= music.Count() - 1; i++)
            {
		if (music[i].IsPaused && !mute)
                 {
                    music[i].Resume();
                 }
		
		 else if (music[i].IsPlaying)
                 {
                    music[i].Pause();
                 }

             }
	}
    }
}
