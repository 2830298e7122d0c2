/*
 * Runs a rock-paper-scissors match against an animated character as a chain of coroutines, each
 * starting the next. StartAO sets up the scene, the intro and get-ready steps play animation and
 * voice, GuiGamePlay and StartC show the icons and the countdown, Fireaway opens the buttons, and
 * an attack step decides the round. Both hands are held as six flags on RPSChoosen, which the
 * outcome steps read and clear. A decided round bumps a score and Round, and Haltabit loops back
 * to Fireaway until Round passes MaximumRound and Finalizing ends the match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayRPS : MonoBehaviour
{
    public MainMenuButtonAnimation MainMenuStacker;
    public PlayButtonButton PlayButton;
    public GameObject OrbitCam;
    public GameObject NekomimiGlados;
    /// <summary>
    /// Raised by GladosRandomWinning, compared against PlayerScore in Finalizing, and reset to 0 by
    /// BackToMainMenu.
    /// </summary>
    public int GladosScore;
    /// <summary>
    /// Raised by GladosRandomLosing and reset to 0 by BackToMainMenu; a draw at the end is settled
    /// by comparing it with GladosScore.
    /// </summary>
    public int PlayerScore;
    public Bubble DialogueBubble;
    public GUIGameplay RPSIcon;
    public RPSChoose RPSChoosen;
    /// <summary>
    /// Indexed 0–1 for the player's win effects and 3–4 for the loss effects; index 2 is never
    /// picked by EffectSystem.
    /// </summary>
    public GameObject[] EffectGUI;
    /// <summary>
    /// Voice clips picked by fixed index, with 32 the highest used, so the array needs at least 33
    /// entries.
    /// </summary>
    public AudioClip[] VoiceToPlay;
    public MusicPlayer Music;
    /// <summary>
    /// True from StartAO until BackToMainMenu; only gates the Escape check in Update.
    /// </summary>
    private bool OnGame;
    
    /// <summary>
    /// Entry point of a match: freezes the character's random expressions and the camera's idle
    /// orbit, hides the main menu, then runs the intro animation and the intro dialogue side by
    /// side.
    /// </summary>
    public virtual void StartAO()
    {
        OnGame = true;
        var nekomimi_Faceposer = (NekomimiFaceposer) NekomimiGlados.GetComponent(typeof (NekomimiFaceposer));
        nekomimi_Faceposer.RandomFace = false;
        nekomimi_Faceposer.RandomBlinking = true;
        nekomimi_Faceposer.ResetFace();
        ((RandomOrbitRotate) GetComponent(typeof (RandomOrbitRotate))).RandomizeNow = false;
        MainMenuStacker.TurnOff();
        ((OrbitCamera) OrbitCam.GetComponent(typeof (OrbitCamera))).DisableMobileControl = true;
        // Two coroutines run at once here; StartA_talk alone carries the flow on to StartB.
        StartCoroutine_Auto(StartA());
        StartCoroutine_Auto(StartA_talk());
    }
    
    public virtual System.Collections.IEnumerator StartA()
    {
        // Once plus the 0.9 wait in StartA lets the idle crossfade begin just before Happy ends,
        // so the pose never holds on its last frame.
        NekomimiGlados.animation["Happy"].wrapMode = WrapMode.Once;
        NekomimiGlados.animation.CrossFade("Happy");
        yield return new WaitForSeconds(NekomimiGlados.animation["Happy"].length*0.9f);
        NekomimiGlados.animation["Happy_Idle"].wrapMode = WrapMode.Loop;
        NekomimiGlados.animation.CrossFade("Happy_Idle");
    }

    public virtual System.Collections.IEnumerator StartA_talk()
    {
        Random_LetStartBubble();
        // Waits on whatever clip Random_LetStartBubble set, padded by 20%; with a 2 s clip that is
        // 2.4 s before the bubbles are hidden.
        yield return new WaitForSeconds(NekomimiGlados.audio.clip.length*1.2f);
        Disable_all_Bubble();
        yield return new WaitForSeconds(0.5f);
        DialogueBubble.RPSBanner.SetActive(true);
        yield return new WaitForSeconds(4);
        DialogueBubble.RPSBanner.SetActive(false);
        yield return new WaitForSeconds(0.5f);
        // Arming animation and get-ready line start together; after this point the intro never
        // runs again for the match.
        StartCoroutine_Auto(StartB());
        StartCoroutine_Auto(StartB_talk());
    }

    /// <summary>
    /// Picks one greeting bubble at random and plays the voice clip tied to its index, so text and
    /// speech match.
    /// </summary>
    public virtual void Random_LetStartBubble()
    {
        // Range with int bounds excludes the upper bound, so any index from 0 to Length - 1 can
        // come up.
        var LookingBubble = DialogueBubble.Letstart[UnityEngine.Random.Range(0,DialogueBubble.Letstart.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        
        // Matching is by object reference; if one bubble object sits at two indices, each matching
        // branch runs and the last clip set is the one heard.
        if (LookingBubble == DialogueBubble.Letstart[0])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[13];
            FacialStartTalk.sounds = VoiceToPlay[13];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }

        if (LookingBubble == DialogueBubble.Letstart[1])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[10];
            FacialStartTalk.sounds = VoiceToPlay[10];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        
        if (LookingBubble == DialogueBubble.Letstart[2])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[28];
            FacialStartTalk.sounds = VoiceToPlay[28];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        
        // A bubble beyond index 2 is still shown, but no clip is set for it, so the audio clip
        // from the previous line stays in place.
        LookingBubble.SetActive(true);
    }
    
    public virtual void Disable_all_Bubble()
    {
        // FindGameObjectsWithTag returns only active objects, which are exactly the bubbles that
        // need hiding.
        var AllBubble = GameObject.FindGameObjectsWithTag("dialogue_gui");
        foreach (GameObject Bubble in AllBubble) Bubble.SetActive(false);
    }


    
    
    
    /// <summary>
    /// Same once-then-loop pattern as StartA, but with one-second crossfades; Haltabit reruns this
    /// before every later round.
    /// </summary>
    public virtual System.Collections.IEnumerator StartB()
    {
        NekomimiGlados.animation["Arming"].wrapMode = WrapMode.Once;
        NekomimiGlados.animation.CrossFade("Arming",1);
        yield return new WaitForSeconds(NekomimiGlados.animation["Arming"].length*0.9f);
        NekomimiGlados.animation["Arming_idle"].wrapMode = WrapMode.Loop;
        NekomimiGlados.animation.CrossFade("Arming_idle",1);
    }

    /// <summary>
    /// Spoken only on the first round; later rounds go through Haltabit, which skips this line and
    /// the countdown.
    /// </summary>
    public virtual System.Collections.IEnumerator StartB_talk()
    {
        DialogueBubble.GetReady.SetActive(true);
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        NekomimiGlados.audio.clip = VoiceToPlay[32];
        FacialStartTalk.sounds = VoiceToPlay[32];
        NekomimiGlados.audio.Play();
        StartCoroutine_Auto(FacialStartTalk.LipSync());
        // Waits out the whole get-ready clip before hiding its bubble.
        yield return new WaitForSeconds(NekomimiGlados.audio.clip.length);
        DialogueBubble.GetReady.SetActive(false);
        // Not awaited: GuiGamePlay needs about 1.25 s, so the countdown that starts 1 s later
        // overlaps the last icon fade.
        StartCoroutine_Auto(GuiGamePlay());
        yield return new WaitForSeconds(1);
        StartCoroutine_Auto(StartC());
    }

    /// <summary>
    /// Shows Rock, Paper and Scissor a quarter second apart (at 0.5, 0.75 and 1.0 s), dims each
    /// after it appears, then reveals the scoreboard and fills it in.
    /// </summary>
    public virtual System.Collections.IEnumerator GuiGamePlay()
    {
        yield return new WaitForSeconds (0.5f);
        RPSIcon.Rock.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        {
            var color = ((GUITexture) RPSIcon.Rock.GetComponent(typeof (GUITexture))).color;
            // Sets the dimmed alpha of an idle button; Fireaway raises it to 0.502 while choices
            // are open, and DeactivateRPSBut brings it back down.
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Rock.GetComponent(typeof(GUITexture))).color = color;
        }
        RPSIcon.Paper.SetActive(true);
        yield return new WaitForSeconds(0.25f);
        {
            var color = ((GUITexture) RPSIcon.Paper.GetComponent(typeof (GUITexture))).color;
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Paper.GetComponent(typeof(GUITexture))).color = color;
        }
		RPSIcon.Scissor.SetActive(true);
		yield return new WaitForSeconds(0.25f);
        {
            var color = ((GUITexture) RPSIcon.Scissor.GetComponent(typeof (GUITexture))).color;
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Scissor.GetComponent(typeof(GUITexture))).color = color;
        }
        RPSIcon.ScoreBoard.SetActive(true);
        RPSIcon.GladosScoreText.SetActive(true);
        RPSIcon.PlayerScoreText.SetActive(true);
        RPSIcon.RoundText.SetActive(true);
        RPSIcon.RoundNumText.SetActive(true);
        // Fills the scoreboard texts now that they are visible.
        ReadScore();
    }

    /// <summary>
    /// Writes both scores and the round number into their GUIText labels; it is called after each
    /// decided round so the board matches the new counts.
    /// </summary>
    public virtual void ReadScore()
    {
        var GladosScoreText = (GUIText) RPSIcon.GladosScoreText.GetComponent(typeof (GUIText));
        var PlayerScoreText = (GUIText) RPSIcon.PlayerScoreText.GetComponent(typeof (GUIText));
        var RoundNumText = (GUIText) RPSIcon.RoundNumText.GetComponent(typeof (GUIText));
        GladosScoreText.guiText.text = GladosScore.ToString();
        PlayerScoreText.guiText.text = PlayerScore.ToString();
        RoundNumText.guiText.text = RPSChoosen.Round.ToString();
    }


    /// <summary>
    /// One-second steps of 3, 2, 1, each label hidden before the next shows, then the buttons open.
    /// </summary>
    public virtual System.Collections.IEnumerator StartC()
    {
        RPSIcon.Three.SetActive(true);
        yield return new WaitForSeconds(1);
        RPSIcon.Three.SetActive(false);
        RPSIcon.Two.SetActive(true);
        yield return new WaitForSeconds(1);
        RPSIcon.Two.SetActive(false);
        RPSIcon.One.SetActive(true);
        yield return new WaitForSeconds(1);
        RPSIcon.One.SetActive(false);
        StartCoroutine_Auto(Fireaway());
    }

    /// <summary>
    /// Closes the choice window by making the three buttons ignore input and dimming them back to
    /// 0.314 alpha.
    /// </summary>
    public virtual void DeactivateRPSBut()
    {
        ((RPSButton)RPSIcon.Rock.GetComponent(typeof(RPSButton))).ButtonActive = false;
        ((RPSButton)RPSIcon.Paper.GetComponent(typeof(RPSButton))).ButtonActive = false;
        ((RPSButton)RPSIcon.Scissor.GetComponent(typeof(RPSButton))).ButtonActive = false;
        {
            var color = ((GUITexture) RPSIcon.Rock.GetComponent(typeof (GUITexture))).color;
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Rock.GetComponent(typeof(GUITexture))).color = color;
        }
        {
            var color = ((GUITexture) RPSIcon.Paper.GetComponent(typeof (GUITexture))).color;
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Paper.GetComponent(typeof(GUITexture))).color = color;
        }
        {
            var color = ((GUITexture) RPSIcon.Scissor.GetComponent(typeof (GUITexture))).color;
            color.a = 0.314f;
            ((GUITexture) RPSIcon.Scissor.GetComponent(typeof(GUITexture))).color = color;
        }
    }

    /// <summary>
    /// Picks a random thinking bubble and plays its voice line, using the same reference matching
    /// as Random_LetStartBubble.
    /// </summary>
    public virtual void Random_MakingBet()
    {
        var Thinking = DialogueBubble.Makebet[UnityEngine.Random.Range(0,DialogueBubble.Makebet.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));

        if (Thinking == DialogueBubble.Makebet[0])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[6];
            FacialStartTalk.sounds = VoiceToPlay[6];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        
        if (Thinking == DialogueBubble.Makebet[1])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[30];
            FacialStartTalk.sounds = VoiceToPlay[30];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        
        if (Thinking == DialogueBubble.Makebet[2])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[3];
            FacialStartTalk.sounds = VoiceToPlay[3];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        
        Thinking.SetActive(true);
    }


    /// <summary>
    /// Opens the choice window: turns on all three buttons, brightens them to 0.502 alpha, then
    /// gives the player two seconds.
    /// </summary>
    public virtual System.Collections.IEnumerator Fireaway()
    {
        ((RPSButton)RPSIcon.Rock.GetComponent(typeof(RPSButton))).ButtonActive = true;
        ((RPSButton)RPSIcon.Paper.GetComponent(typeof(RPSButton))).ButtonActive = true;
        ((RPSButton)RPSIcon.Scissor.GetComponent(typeof(RPSButton))).ButtonActive = true;
        {
            var color = ((GUITexture) RPSIcon.Rock.GetComponent(typeof (GUITexture))).color;
            color.a = 0.502f;
            ((GUITexture) RPSIcon.Rock.GetComponent(typeof(GUITexture))).color = color;
        }
        {
            var color = ((GUITexture) RPSIcon.Paper.GetComponent(typeof (GUITexture))).color;
            color.a = 0.502f;
            ((GUITexture) RPSIcon.Paper.GetComponent(typeof(GUITexture))).color = color;
        }
        {
            var color = ((GUITexture) RPSIcon.Scissor.GetComponent(typeof (GUITexture))).color;
            color.a = 0.502f;
            ((GUITexture) RPSIcon.Scissor.GetComponent(typeof(GUITexture))).color = color;
        }
        yield return new WaitForSeconds(2);
        // A choice made within the two seconds goes to GladosCounterAttack; otherwise
        // GladosRandomAttack throws a random hand and keeps the buttons live while its animation
        // plays.
        if(RPSChoosen.playscissor==true || RPSChoosen.playpaper==true || RPSChoosen.playrock==true) StartCoroutine_Auto(GladosCounterAttack());
        else StartCoroutine_Auto(GladosRandomAttack());
    }

    /// <summary>
    /// Picks a random hand, plays its animation and sets the matching glad flag, then judges
    /// against whatever the player has chosen by the end of the animation.
    /// </summary>
    public virtual System.Collections.IEnumerator GladosRandomAttack()
    {
        var Randomhand = new string[3]{"Stone", "Paper", "Scissor"};
        var GladosHand = Randomhand[UnityEngine.Random.Range(0,Randomhand.Length)];
        // Bubble and voice start with the throw; Disable_all_Bubble below removes the bubble once
        // the animation has nearly ended.
        Random_MakingBet();
        NekomimiGlados.animation[GladosHand].wrapMode = WrapMode.Once;
        NekomimiGlados.animation.CrossFade(GladosHand,0.5f);
        // The strings double as animation clip names, so "Stone" here maps to the gladrock flag.
        if(GladosHand=="Stone") RPSChoosen.gladrock = true;
        if(GladosHand=="Paper") RPSChoosen.gladpaper = true;
        if(GladosHand=="Scissor") RPSChoosen.gladscissor = true;
        // The buttons stay active during this wait, so a late choice still counts in the checks
        // that follow.
        yield return new WaitForSeconds(NekomimiGlados.animation[GladosHand].length*0.9f);
        Disable_all_Bubble();
        // No choice at all: all six flags are cleared, the buttons close, and AgainAnimation
        // replays the round without scoring it.
        if(RPSChoosen.playscissor==false && RPSChoosen.playpaper==false && RPSChoosen.playrock==false )
        {
            RPSChoosen.playscissor =false ;
            RPSChoosen.playpaper = false ;
            RPSChoosen.playrock = false ; 
            RPSChoosen.gladscissor =false ;
            RPSChoosen.gladpaper = false ;
            RPSChoosen.gladrock = false ; 
            DeactivateRPSBut();
            StartCoroutine_Auto(AgainAnimation());
        }
        // A tie takes the same path as no choice, so Round does not advance. Each branch clears
        // every flag, so once one outcome runs, none of the later checks can match.
        if(RPSChoosen.playscissor==true && RPSChoosen.gladscissor==true)
        {
            RPSChoosen.playscissor =false ;
            RPSChoosen.playpaper = false ;
            RPSChoosen.playrock = false ; 
            RPSChoosen.gladscissor =false ;
            RPSChoosen.gladpaper = false ;
            RPSChoosen.gladrock = false ; 
            DeactivateRPSBut();
            StartCoroutine_Auto(AgainAnimation());
        }
        if(RPSChoosen.playpaper==true && RPSChoosen.gladpaper==true)
        {
            RPSChoosen.playscissor =false ;
            RPSChoosen.playpaper = false ;
            RPSChoosen.playrock = false ; 
            RPSChoosen.gladscissor =false ;
            RPSChoosen.gladpaper = false ;
            RPSChoosen.gladrock = false ; 
            DeactivateRPSBut();
            StartCoroutine_Auto(AgainAnimation());
        }
        if(RPSChoosen.playrock==true && RPSChoosen.gladrock==true)
        {
            RPSChoosen.playscissor =false ;
            RPSChoosen.playpaper = false ;
            RPSChoosen.playrock = false ; 
            RPSChoosen.gladscissor =false ;
            RPSChoosen.gladpaper = false ;
            RPSChoosen.gladrock = false ; 
            DeactivateRPSBut();
            StartCoroutine_Auto(AgainAnimation());
        }
        // Character wins: the player's scissor loses to rock, paper to scissor, and rock to paper.
        if(RPSChoosen.playscissor == true && RPSChoosen.gladrock == true) StartCoroutine_Auto(GladosRandomWinning());
        if(RPSChoosen.playpaper == true && RPSChoosen.gladscissor == true) StartCoroutine_Auto(GladosRandomWinning());
        if(RPSChoosen.playrock == true && RPSChoosen.gladpaper == true) StartCoroutine_Auto(GladosRandomWinning());
        // Player wins: the player's scissor beats paper, paper beats rock, and rock beats scissor.
        if(RPSChoosen.playscissor == true && RPSChoosen.gladpaper == true) StartCoroutine_Auto(GladosRandomLosing());
        if(RPSChoosen.playpaper == true && RPSChoosen.gladrock == true) StartCoroutine_Auto(GladosRandomLosing());
        if(RPSChoosen.playrock == true && RPSChoosen.gladscissor == true) StartCoroutine_Auto(GladosRandomLosing());

    }
    /// <summary>
    /// Reached when the player chose within the two seconds; it throws the hand that beats that
    /// choice and always goes on to GladosRandomWinning.
    /// </summary>
    public virtual System.Collections.IEnumerator GladosCounterAttack()
    {
        Random_MakingBet();
        // Scissor is answered by Stone, rock by Paper, and paper by Scissor. The glad flags are
        // left unset because the outcome is never compared here.
        if(RPSChoosen.playscissor == true)
        {
            NekomimiGlados.animation["Stone"].wrapMode = WrapMode.Once;
            NekomimiGlados.animation.CrossFade("Stone",0.5f);
            yield return new WaitForSeconds(NekomimiGlados.animation["Stone"].length*0.9f);
        }
        else if(RPSChoosen.playrock == true)
        {
            NekomimiGlados.animation["Paper"].wrapMode = WrapMode.Once;
            NekomimiGlados.animation.CrossFade("Paper",0.5f);
            yield return new WaitForSeconds(NekomimiGlados.animation["Paper"].length*0.9f);
        }
        else if(RPSChoosen.playpaper == true)
        {
            NekomimiGlados.animation["Scissor"].wrapMode = WrapMode.Once;
            NekomimiGlados.animation.CrossFade("Scissor",0.5f);
            yield return new WaitForSeconds(NekomimiGlados.animation["Scissor"].length*0.9f);
        }
        // Hides the thinking bubble; the flags are cleared by GladosRandomWinning.
        Disable_all_Bubble();
        StartCoroutine_Auto(GladosRandomWinning());
    }
    /// <summary>
    /// Shows a random winning bubble. Index 0 picks one of three clips at random, and the other
    /// indices each have a fixed clip.
    /// </summary>
    public virtual  void Random_Winning()
    {
        var WinningBubble = DialogueBubble.Winning[UnityEngine.Random.Range(0,DialogueBubble.Winning.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        var TheseSounds = new[]{VoiceToPlay[23], VoiceToPlay[29], VoiceToPlay[1]};
        if(WinningBubble == DialogueBubble.Winning[0])
        {
            NekomimiGlados.audio.clip = TheseSounds[UnityEngine.Random.Range(0,TheseSounds.Length)] ;
            // The lip sync takes its clip from the audio source so it follows whichever of the
            // three was drawn.
            FacialStartTalk.sounds = NekomimiGlados.audio.clip;
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        if(WinningBubble == DialogueBubble.Winning[1])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[7];
            FacialStartTalk.sounds = VoiceToPlay[7];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        if(WinningBubble == DialogueBubble.Winning[2])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[2];
            FacialStartTalk.sounds = VoiceToPlay[2];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        if(WinningBubble == DialogueBubble.Winning[3])
        {
            NekomimiGlados.audio.clip = VoiceToPlay[19];
            FacialStartTalk.sounds = VoiceToPlay[19];
            NekomimiGlados.audio.Play();
            StartCoroutine_Auto(FacialStartTalk.LipSync());
        }
        WinningBubble.SetActive(true);
    }

    /// <summary>
    /// Same reference matching as the other bubble pickers, using four taunt bubbles with a fixed
    /// clip each.
    /// </summary>
    public virtual  void Random_WinningTaunt()
    {
        var WinningTauntBubble = DialogueBubble.WinningTaunt[UnityEngine.Random.Range(0,DialogueBubble.WinningTaunt.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        if(WinningTauntBubble == DialogueBubble.WinningTaunt[0]){NekomimiGlados.audio.clip = VoiceToPlay[14];FacialStartTalk.sounds = VoiceToPlay[14];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(WinningTauntBubble == DialogueBubble.WinningTaunt[1]){NekomimiGlados.audio.clip = VoiceToPlay[12];FacialStartTalk.sounds = VoiceToPlay[12];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(WinningTauntBubble == DialogueBubble.WinningTaunt[2]){NekomimiGlados.audio.clip = VoiceToPlay[11];FacialStartTalk.sounds = VoiceToPlay[11];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(WinningTauntBubble == DialogueBubble.WinningTaunt[3]){NekomimiGlados.audio.clip = VoiceToPlay[9];FacialStartTalk.sounds = VoiceToPlay[9];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        WinningTauntBubble.SetActive(true);
    }

    /// <summary>
    /// The win flag is from the player's side: GladosRandomWinning passes false and
    /// GladosRandomLosing passes true.
    /// </summary>
    public virtual void EffectSystem(bool win)
    {
        // Exactly one of the two branches runs.
        GameObject Effectload = null;
        if(!win)
        {
            // Range(3,5) gives 3 or 4, because the upper bound of an int range is excluded.
            Effectload = EffectGUI[UnityEngine.Random.Range(3,5)];
            Effectload.SetActive(true);
            ((Effect_up_disappear)Effectload.GetComponent(typeof(Effect_up_disappear))).TriggerUp();
        }
        if(win)
        {
            // Range(0,2) gives 0 or 1.
            Effectload = EffectGUI[UnityEngine.Random.Range(0,2)];
            Effectload.SetActive(true);
            ((Effect_up_disappear)Effectload.GetComponent(typeof(Effect_up_disappear))).TriggerUp();
        }
    }

    /// <summary>
    /// Scores a round for the character. It clears the flags, bumps GladosScore and Round, plays
    /// the loss sound, effect, voice and a win animation, then taunts and either starts the next
    /// round or ends the match.
    /// </summary>
    public virtual System.Collections.IEnumerator GladosRandomWinning()
    {
        RPSChoosen.playscissor =false ;
        RPSChoosen.playpaper = false ;
        RPSChoosen.playrock = false ; 
        RPSChoosen.gladscissor =false ;
        RPSChoosen.gladpaper = false ;
        RPSChoosen.gladrock = false ; 
        // Scores are raised before ReadScore runs below, so the board shows the new count only
        // after the celebration ends.
        GladosScore++;
        RPSChoosen.Round++;
        Music.losteffect();
        EffectSystem(false);
        Random_Winning();
        var Animation_Win = new string[3]{"Happy_win_a","Happy_win_b","Happy_win_c"};
        var Winloadanim = Animation_Win[UnityEngine.Random.Range(0,Animation_Win.Length)];
        // Only the third win animation adds a right-eye wink.
        if(Winloadanim == Animation_Win[2]) ((NekomimiFaceposer)NekomimiGlados.GetComponent(typeof(NekomimiFaceposer))).RightEyeBlink();
        // ClampForever holds the last pose through the 1.2× wait until the crossfade back to
        // Happy_Idle.
        NekomimiGlados.animation[Winloadanim].wrapMode = WrapMode.ClampForever;
        NekomimiGlados.animation.CrossFade(Winloadanim,1);
        yield return new WaitForSeconds(NekomimiGlados.animation[Winloadanim].length*1.2f);
        Disable_all_Bubble();
        Random_WinningTaunt();
        NekomimiGlados.animation.CrossFade("Happy_Idle",1);
        yield return new WaitForSeconds(2);
        Disable_all_Bubble();
        ReadScore();
        // Round begins at 1 and only decided rounds raise it. With MaximumRound 3, the third
        // decision makes Round 4 and the match goes to Finalizing.
        if(RPSChoosen.Round <= RPSChoosen.MaximumRound) Haltabit();
        else
        {
            RPSIcon.RoundText.SetActive(false);
            RPSIcon.RoundNumText.SetActive(false);
            StartCoroutine_Auto(Finalizing());
        }
    }
    /// <summary>
    /// Starts the next round without the get-ready line or the countdown. The arming animation and
    /// the reopened buttons begin together.
    /// </summary>
    public virtual void Haltabit()
    {
        StartCoroutine_Auto(StartB());
        StartCoroutine_Auto(Fireaway());
    }
    /// <summary>
    /// Five losing bubbles, each with a fixed clip, chosen by the same reference matching.
    /// </summary>
    public virtual void Random_Losing()
    {
        var LoosingBubble = DialogueBubble.Losing[UnityEngine.Random.Range(0,DialogueBubble.Losing.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        if(LoosingBubble == DialogueBubble.Losing[0]){NekomimiGlados.audio.clip = VoiceToPlay[18];FacialStartTalk.sounds = VoiceToPlay[18];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingBubble == DialogueBubble.Losing[1]){NekomimiGlados.audio.clip = VoiceToPlay[21];FacialStartTalk.sounds = VoiceToPlay[21];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingBubble == DialogueBubble.Losing[2]){NekomimiGlados.audio.clip = VoiceToPlay[8];FacialStartTalk.sounds = VoiceToPlay[8];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingBubble == DialogueBubble.Losing[3]){NekomimiGlados.audio.clip = VoiceToPlay[5];FacialStartTalk.sounds = VoiceToPlay[5];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingBubble == DialogueBubble.Losing[4]){NekomimiGlados.audio.clip = VoiceToPlay[0];FacialStartTalk.sounds = VoiceToPlay[0];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        LoosingBubble.SetActive(true);
    }

    public virtual void Random_LosingTaunt()
    {
        var LoosingTauntBubble = DialogueBubble.LosingTaunt[UnityEngine.Random.Range(0,DialogueBubble.LosingTaunt.Length)];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        if(LoosingTauntBubble == DialogueBubble.LosingTaunt[0]){NekomimiGlados.audio.clip = VoiceToPlay[16];FacialStartTalk.sounds = VoiceToPlay[16];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingTauntBubble == DialogueBubble.LosingTaunt[1]){NekomimiGlados.audio.clip = VoiceToPlay[31];FacialStartTalk.sounds = VoiceToPlay[31];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(LoosingTauntBubble == DialogueBubble.LosingTaunt[2]){NekomimiGlados.audio.clip = VoiceToPlay[20];FacialStartTalk.sounds = VoiceToPlay[20];NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        LoosingTauntBubble.SetActive(true);
    }

    /// <summary>
    /// Mirror of GladosRandomWinning for a round the player wins. It raises PlayerScore, plays the
    /// win sound and effect, sets a sad eyebrow and a losing animation, and lingers 3 s instead of
    /// 2 before going on.
    /// </summary>
    public virtual System.Collections.IEnumerator GladosRandomLosing()
    {
        RPSChoosen.playscissor =false ;
        RPSChoosen.playpaper = false ;
        RPSChoosen.playrock = false ; 
        RPSChoosen.gladscissor =false ;
        RPSChoosen.gladpaper = false ;
        RPSChoosen.gladrock = false ; 
        PlayerScore++;
        RPSChoosen.Round++;
        Music.wineffect();
        // true marks a player win, so the effect comes from EffectGUI indices 0–1.
        EffectSystem(true);
        Random_Losing();
        var Animation_Lost = new string[3]{"Lost_a","Lost_b","Lost_c"};
        var Lostloadanim = Animation_Lost[UnityEngine.Random.Range(0,Animation_Lost.Length)];
        ((NekomimiFaceposer)NekomimiGlados.GetComponent(typeof(NekomimiFaceposer))).sadeyebrow();
        NekomimiGlados.animation[Lostloadanim].wrapMode = WrapMode.ClampForever;
        NekomimiGlados.animation.CrossFade(Lostloadanim,1);
        yield return new WaitForSeconds(NekomimiGlados.animation[Lostloadanim].length*1.2f);
        Disable_all_Bubble();
        Random_LosingTaunt();
        NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop;
        NekomimiGlados.animation.CrossFade("UnHappy_Idle",0.5f);
        yield return new WaitForSeconds(3);
        Disable_all_Bubble();
        ReadScore();
        // Same round limit as in GladosRandomWinning.
        if(RPSChoosen.Round <= RPSChoosen.MaximumRound) Haltabit();
        else
        {   
            RPSIcon.RoundText.SetActive(false);
            RPSIcon.RoundNumText.SetActive(false);
            StartCoroutine_Auto(Finalizing()); 
        }
    }

    /// <summary>
    /// Settles the match one second after the last round. A draw plays the closing line and starts
    /// another round; a decided match plays its result and returns to the menu.
    /// </summary>
    public virtual System.Collections.IEnumerator Finalizing()
    {
        yield return new WaitForSeconds(1);
        // Round is already past MaximumRound here, so on a draw the next decided round comes
        // straight back to Finalizing. This repeats until someone leads.
        if(PlayerScore ==GladosScore)
        {
            Finalizing_end();
            NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop;
            NekomimiGlados.animation.CrossFade("UnHappy_Idle",1);
            // Waits on the clip that Finalizing_end just set.
            yield return new WaitForSeconds(NekomimiGlados.audio.clip.length);
            Disable_all_Bubble();
            Haltabit();
        }
        else if(PlayerScore > GladosScore)
        {
            // A decided match clears the whole board before the result banner; a draw keeps it for
            // the extra round.
            HideAllIcon();
            ((NekomimiFaceposer)NekomimiGlados.GetComponent(typeof(NekomimiFaceposer))).sadeyebrow();
            Finalizing_end();
            NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop;
            NekomimiGlados.animation.CrossFade("UnHappy_Idle",1);
            yield return new WaitForSeconds(NekomimiGlados.audio.clip.length);
            Music.StopMusic();
            Music.winsound();
            Disable_all_Bubble();
            RPSIcon.Win.SetActive(true);
            // The banner stays up for the length of the static EffectSound clip, which winsound is
            // expected to have just set.
            yield return new WaitForSeconds(MusicPlayer.EffectSound.clip.length);
            RPSIcon.Win.SetActive(false);
            BackToMainMenu();
        }
        else if(PlayerScore < GladosScore)
        {
            HideAllIcon();
            Finalizing_end();
            NekomimiGlados.animation["Happy_Idle"].wrapMode = WrapMode.Loop;
            NekomimiGlados.animation.CrossFade("Happy_Idle",1);
            yield return new WaitForSeconds(NekomimiGlados.audio.clip.length);
            Music.StopMusic();
            Music.lostsound();
            Disable_all_Bubble();
            RPSIcon.Lose.SetActive(true);
            yield return new WaitForSeconds(MusicPlayer.EffectSound.clip.length);
            RPSIcon.Lose.SetActive(false);
            BackToMainMenu();
        }
    }

    /// <summary>
    /// Replays an unscored round: a sad idle and the "again" line. The player flags are cleared
    /// again after 0.1 s, and then the buttons reopen after a total of 3 s.
    /// </summary>
    public virtual System.Collections.IEnumerator AgainAnimation()
    {
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop;
        NekomimiGlados.animation.CrossFade("UnHappy_Idle",1);
        DialogueBubble.Againrepeat.SetActive(true);
        NekomimiGlados.audio.clip = VoiceToPlay[15];
        FacialStartTalk.sounds = VoiceToPlay[15];
        NekomimiGlados.audio.Play();
        StartCoroutine_Auto(FacialStartTalk.LipSync());
        // Clearing the flags after this short pause also drops any choice the player made in the
        // moment after the round was judged.
        yield return new WaitForSeconds(0.1f);
        RPSChoosen.playscissor =false ;
        RPSChoosen.playpaper = false ;
        RPSChoosen.playrock = false ; 
        yield return new WaitForSeconds(2.9f);
        Disable_all_Bubble();
        Haltabit();
    }

    /// <summary>
    /// Shows the closing bubble and voice for the final score. A draw uses FinalAppearance[0], a
    /// player lead uses [2], and a character lead uses [1].
    /// </summary>
    public virtual void Finalizing_end()
    {
        var WinningBubble = DialogueBubble.FinalAppearance[0];
        var FacialStartTalk = (FacialMouth)NekomimiGlados.GetComponent(typeof(FacialMouth));
        // Exactly one of the three score comparisons holds, so one clip is set and played.
        if(PlayerScore == GladosScore){ WinningBubble = DialogueBubble.FinalAppearance[0]; NekomimiGlados.audio.clip = VoiceToPlay[25];                        FacialStartTalk.sounds = VoiceToPlay[25];                        NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(PlayerScore > GladosScore){ WinningBubble = DialogueBubble.FinalAppearance[2]; NekomimiGlados.audio.clip = VoiceToPlay[27];                        FacialStartTalk.sounds = VoiceToPlay[27];                        NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        if(PlayerScore < GladosScore){ WinningBubble = DialogueBubble.FinalAppearance[1];NekomimiGlados.audio.clip = VoiceToPlay[17];                        FacialStartTalk.sounds = VoiceToPlay[17];                        NekomimiGlados.audio.Play();StartCoroutine_Auto(FacialStartTalk.LipSync());}
        WinningBubble.SetActive(true);
    }

    /// <summary>
    /// Hides every match GUI element: the countdown, bubbles, banners, buttons and scoreboard.
    /// </summary>
    public virtual void HideAllIcon()
    {
        RPSIcon.Three.SetActive(false);
        RPSIcon.Two.SetActive(false);
        RPSIcon.One.SetActive(false);
        Disable_all_Bubble();
        DialogueBubble.RPSBanner.SetActive(false);
        DialogueBubble.GetReady.SetActive(false);
        RPSIcon.Rock.SetActive(false);
        RPSIcon.Paper.SetActive(false);
        RPSIcon.Scissor.SetActive(false);
        RPSIcon.ScoreBoard.SetActive(false);
        RPSIcon.GladosScoreText.SetActive(false);
        RPSIcon.PlayerScoreText.SetActive(false);
        RPSIcon.RoundText.SetActive(false);
        RPSIcon.RoundNumText.SetActive(false);
    }

    /// <summary>
    /// Resets the match state so StartAO can begin again: both scores go to 0 and Round to 1. It
    /// then restores the menu music, the idle pose, random faces and the camera's idle orbit, and
    /// brings the menu back.
    /// </summary>
    public virtual void BackToMainMenu()
    {
        GladosScore = 0;
        PlayerScore =0;
        // Round restarts at 1 to match what the round limit check in the outcome steps expects.
        RPSChoosen.Round = 1;
        Music.Play_menu_music();
        NekomimiGlados.animation["IdleA"].wrapMode = WrapMode.Loop;
        NekomimiGlados.animation.CrossFade("IdleA",1);
        ((NekomimiFaceposer)NekomimiGlados.GetComponent(typeof(NekomimiFaceposer))).RandomFace = true;
        StartCoroutine_Auto(MainMenuStacker.RunTheEffect());
        ((OrbitCamera) OrbitCam.GetComponent(typeof (OrbitCamera))).DisableMobileControl = true;
        ((RandomOrbitRotate) GetComponent(typeof (RandomOrbitRotate))).RandomizeNow = true;
        OnGame = false;
        StartCoroutine_Auto(PlayButton.Yoyo());
    }



    //Button Functioning
    public virtual void Update()
    {
        // Only during a match, Escape reloads the first scene in the build. This drops all match
        // state instead of going through BackToMainMenu.
        if(OnGame && Input.GetKeyDown(KeyCode.Escape)) Application.LoadLevel(0);
    }

    public virtual void Main()
    {
    }
}
