/*
 * Runs the computer opponent's side of a tic-tac-toe match against the player: a chain of intro
 * coroutines, the choice and playing of her moves, the end-of-game sequences and the end-of-match
 * sequence. Cells are numbered 0 to 8 in the order A1, A2, A3, B1, B2, B3, C1, C2, C3. Occupancy
 * is shared through three sets of flags: GladosMove for her cells, PlayerMoveStep.PlayerMove for
 * the player's cells, and PlayerMoveStep.UsedMove for any taken cell. Within this class only
 * Randomizing marks a cell as hers. Each spoken line sets the character's audio clip before the
 * caller waits a multiple of that clip's length, so the clip must be set before the wait that
 * reads it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TicTacToeGladosMove : MonoBehaviour {

/// <summary>
/// The character whose Animation, AudioSource, FacialMouth and NekomimiFaceposer components every
/// sequence here drives. Its current audio clip also sets the length of most pauses.
/// </summary>
public GameObject NekomimiGlados ;
public MainMenuButtonAnimation MainMenuStacker ;
public PlayButtonButton PlayButton ;
public OrbitCamera OrbitCam ;

/// <summary>
/// Games won in the current match, raised by GladosRandomWinning and GladosRandomLosing, compared
/// in Finalizing and set back to zero in BackToMainMenu.
/// </summary>
public  int  GladosScore;
public  int  PlayerScore;


public  BubbleTTT DialogueBubble ;
public GUIGameplayTTT TTTIcon ;
public GameObject[] TTTPlayerButton;
/// <summary>
/// EffectSystem reads indices 0 to 4, so at least five entries are needed. Indices 0 and 1 are used
/// when the player wins and 3 and 4 when she wins; index 2 is never picked.
/// </summary>
public GameObject[] EffectGUI ;
/// <summary>
/// The highest index read is 38, so the array needs at least 39 clips. Each dialogue method maps
/// its bubbles onto a fixed block of these indices.
/// </summary>
public AudioClip[] VoiceToPlay ;

/// <summary>
/// True from StartAO until BackToMainMenu; Update acts on Escape only while it is set.
/// </summary>
private bool OnGame = false ;
/// <summary>
/// Her move counter within one game. It starts at 1, Randomizing adds one after each of her moves,
/// and each game-end coroutine puts it back to 1. GladosMoving chooses its strategy from this
/// value.
/// </summary>
public  int  Round = 1;
/// <summary>
/// Number of the game in progress, which ReadScore shows as the round number. With MaxTurn 10, the
/// end of the tenth game raises it to 11, which is past MaxTurn, so that coroutine starts
/// Finalizing instead of another game.
/// </summary>
public  int  Turn = 1;
public  int  MaxTurn = 10;
public MusicPlayer Music ;

public TTTButtonGlados GladosButton ;

public TicTacToePlayerMove PlayerMoveStep ;
public TTTWinnerCheck TTTWinnerChecking ;
/// <summary>
/// Randomizing indexes this by cell number 0 to 8, so it must hold nine buttons in A1 to C3 order.
/// </summary>
public TTTButton[] PlayerButton ;

/// <summary>
/// Her own cell flags. CheckWinning and Round3G read them and Randomizing sets them.
/// </summary>
public StatusGP GladosMove ;
/// <summary>
/// The cell number that the next Randomizing run will claim. Each move chooser sets it just before
/// starting that coroutine.
/// </summary>
private int GlaStart;


/// <summary>
/// Set when CheckWinning has queued a winning or blocking move, so that GladosMoving skips Round3G.
/// ChangeCheckWinning clears it after each move and at the end of each game.
/// </summary>
private bool checkwinning = false;


/// <summary>
/// Starts a match. It switches the face to scripted expressions, stops the random orbit, hides the
/// menu and locks mobile camera control. It then starts StartA and StartA_talk together, so the
/// greeting animation and the speech chain run in parallel.
/// </summary>
public void StartAO () {
OnGame = true ;
NekomimiFaceposer  NekomimiFace = NekomimiGlados.GetComponent("NekomimiFaceposer") as NekomimiFaceposer ;
NekomimiFace.RandomFace = false ;
NekomimiFace.RandomBlinking = true ;
NekomimiFace.ResetFace () ;
RandomOrbitRotate ROT = this.GetComponent("RandomOrbitRotate") as RandomOrbitRotate ;
ROT.RandomizeNow = false ;
MainMenuStacker.TurnOff () ;
OrbitCam.DisableMobileControl = true ;
StartCoroutine(StartA ());
StartCoroutine(StartA_talk ());
}


/// <summary>
/// Plays Happy once, then crossfades into the looping Happy_Idle at 90% of Happy's length, so the
/// idle starts before the clip reaches its end. For a 2 s clip the switch happens at 1.8 s.
/// </summary>
public IEnumerator StartA()  {
 NekomimiGlados.animation["Happy"].wrapMode = WrapMode.Default ;
 NekomimiGlados.animation.CrossFade("Happy");
yield return new WaitForSeconds (NekomimiGlados.animation["Happy"].length *0.9f);
  NekomimiGlados.animation["Happy_Idle"].wrapMode =WrapMode.Loop;
 NekomimiGlados.animation.CrossFade("Happy_Idle");

}


/// <summary>
/// Intro speech timeline. It speaks a random opening line, waits 1.2 times that clip's length,
/// clears the bubbles, then waits 0.5 s, shows the banner for 4 s and waits 0.5 s more. Only then
/// are StartB_talk and StartB started side by side. With a 3 s clip the banner appears at 4.1 s.
/// </summary>
public IEnumerator StartA_talk()  {

Random_LetStartBubble () ;
// audio.clip is read only after Random_LetStartBubble has replaced it, so the pause fits whichever
// line was chosen.
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length * 1.2f);

Disable_all_Bubble () ;
 
yield return new WaitForSeconds (0.5f);
DialogueBubble.TTTBanner.SetActive(true) ;
yield return new WaitForSeconds (4);
DialogueBubble.TTTBanner.SetActive(false) ;
yield return new WaitForSeconds (0.5f);
StartCoroutine(StartB_talk ());
StartCoroutine(StartB());
}

/// <summary>
/// Same pattern as StartA, with 1 s crossfades: Guessing plays once, then Guessing_idle loops from
/// 90% of its length.
/// </summary>
public IEnumerator StartB()  {
 NekomimiGlados.animation["Guessing"].wrapMode = WrapMode.Default ;
 NekomimiGlados.animation.CrossFade("Guessing",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing"].length *0.9f);
 NekomimiGlados.animation["Guessing_idle"].wrapMode = WrapMode.Loop ;
 NekomimiGlados.animation.CrossFade("Guessing_idle",1f);
}


/// <summary>
/// FindGameObjectsWithTag returns only active objects. Every bubble tagged dialogue_gui that is
/// showing is hidden, and objects already hidden are left alone.
/// </summary>
public void Disable_all_Bubble () {
GameObject[] x = GameObject.FindGameObjectsWithTag("dialogue_gui") ;
foreach (GameObject i in x)
{
i.SetActive(false) ;
}

}


/// <summary>
/// Picks one Letstart bubble at random and finds its index by comparing references, then plays
/// VoiceToPlay at that same index (0, 1 or 2) with lip sync. The bubble is shown after the audio
/// has started.
/// </summary>
public void Random_LetStartBubble () {
GameObject randombubble = DialogueBubble.Letstart[Random.Range(0,DialogueBubble.Letstart.Length)];
FacialMouth FacialStartTalkA = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.Letstart[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[0];
FacialStartTalkA.sounds = VoiceToPlay[0];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

else if (randombubble == DialogueBubble.Letstart[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[1];
FacialStartTalkA.sounds = VoiceToPlay[1];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

else if (randombubble == DialogueBubble.Letstart[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[2];
FacialStartTalkA.sounds = VoiceToPlay[2];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

randombubble.SetActive(true) ;

}

/// <summary>
/// Speaks the get-ready line (clip 17) and hides it after 1.2 times the clip's length. It then
/// starts GuiGamePlay and, 1 s later, StartC. StartC waits a further 1 s, so YouStartFirst appears
/// about 2 s after the board sequence began, and the board is already up at 0.5 s.
/// </summary>
public IEnumerator StartB_talk()  {

DialogueBubble.GetReady.SetActive(true) ;
FacialMouth FacialStartTalk = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
NekomimiGlados.audio.clip = VoiceToPlay[17];
FacialStartTalk.sounds = VoiceToPlay[17];
 NekomimiGlados.audio.Play();
  StartCoroutine(FacialStartTalk.LipSync())  ;
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length *1.2f);
DialogueBubble.GetReady.SetActive(false) ;
StartCoroutine(GuiGamePlay ());
yield return new WaitForSeconds (1);
StartCoroutine(StartC ());
}


/// <summary>
/// Brings up the board at 0.5 s, then the scoreboard and its four text objects at 0.75 s. ReadScore
/// fills them once they are active.
/// </summary>
public IEnumerator GuiGamePlay()  {
yield return new WaitForSeconds (0.5f);
TTTIcon.TicTacToeBoard.SetActive(true) ;
yield return new WaitForSeconds (0.25f);
TTTIcon.ScoreBoard.SetActive(true) ;
TTTIcon.GladosScoreText.SetActive(true) ;
TTTIcon.PlayerScoreText.SetActive(true) ;
TTTIcon.RoundText.SetActive(true) ;
TTTIcon.RoundNumText.SetActive(true) ;
ReadScore () ;
}

/// <summary>
/// Writes both scores and Turn into the GUIText components found by type name; Round is not shown.
/// Each of the three objects must carry a GUIText, or the cast gives null.
/// </summary>
public void ReadScore ( ) {
 GUIText  Gt = TTTIcon.GladosScoreText.GetComponent("GUIText") as GUIText ;
 GUIText Pt = TTTIcon.PlayerScoreText.GetComponent("GUIText") as GUIText ;
 GUIText Nt = TTTIcon.RoundNumText.GetComponent("GUIText") as GUIText ;


Gt.guiText.text =  GladosScore.ToString();
Pt.guiText.text =  PlayerScore.ToString();
Nt.guiText.text =  Turn.ToString();

}

/// <summary>
/// Hands the first move of the match to the player. It speaks clip 38, then turns on arrow 1, which
/// PlayerTurn also uses as the player's marker. Every player button is then activated, enabled and
/// set through PlayerRoundExchange, and TTTWinnerChecking.MaiRevert runs last.
/// </summary>
public IEnumerator StartC () {

yield return new WaitForSeconds (1);
DialogueBubble.YouStartFirst.SetActive(true) ;
 FacialMouth FacialStartTalk = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;

 NekomimiGlados.audio.clip = VoiceToPlay[38];
FacialStartTalk.sounds = VoiceToPlay[38];
 NekomimiGlados.audio.Play();
  StartCoroutine(FacialStartTalk.LipSync())  ;
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length *1.2f);

DialogueBubble.YouStartFirst.SetActive(false) ;

TTTIcon.ArrowWhoseTurn[1].SetActive(true) ;

 foreach (GameObject i in TTTPlayerButton)
 {
 i.SetActive(true) ;
 // Each object in TTTPlayerButton must carry a TTTButton component, or the calls below run on
 // null.
 TTTButton MA = i.GetComponent("TTTButton") as TTTButton ;
MA.EnableMe() ;
MA.PlayerRoundExchange() ;
 }

TTTWinnerChecking.MaiRevert();

}


/// <summary>
/// Announces her turn, then switches the turn arrow to index 0 and starts GladosMoving. The bubble
/// is hidden only after 1.2 times the clip's length, so the move begins after the line has
/// finished.
/// </summary>
public IEnumerator GladosTurn ()  {



GameObject randombubble = DialogueBubble.GladosTurn[Random.Range(0,DialogueBubble.GladosTurn.Length)];
FacialMouth FacialStartTalkGlados = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
// Bubble 1 has two possible recordings, clips 19 and 20. One is picked at random below and then
// copied into FacialMouth.sounds so the lip sync matches it.
AudioClip[] SpeakingR  ={VoiceToPlay[19],VoiceToPlay[20]};
if (randombubble == DialogueBubble.GladosTurn[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[18];
FacialStartTalkGlados.sounds = VoiceToPlay[18];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkGlados.LipSync())  ;
	
}


else if (randombubble == DialogueBubble.GladosTurn[1] ){
NekomimiGlados.audio.clip = SpeakingR[Random.Range(0,SpeakingR.Length)];
FacialStartTalkGlados.sounds = NekomimiGlados.audio.clip;
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkGlados.LipSync())  ;
	
}

else if (randombubble == DialogueBubble.GladosTurn[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[21];
FacialStartTalkGlados.sounds = VoiceToPlay[21];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkGlados.LipSync())  ;
	
}


randombubble.SetActive(true) ;


yield return new WaitForSeconds (NekomimiGlados.audio.clip.length *1.2f);
 TTTIcon.ArrowWhoseTurn[0].SetActive(true) ;
   TTTIcon.ArrowWhoseTurn[1].SetActive(false) ;
DialogBobling  BubbleBobbing = TTTIcon.ArrowWhoseTurn[0].GetComponent("DialogBobling") as DialogBobling ;
BubbleBobbing.ResetPos () ;
randombubble.SetActive(false) ;
StartCoroutine(GladosMoving ())  ;

}

/// <summary>
/// Mirror of GladosTurn for the player's turn. It uses clips 22 to 24, turns on arrow 1 and hands
/// control back through ExchangeToPlayer instead of making a move.
/// </summary>
public IEnumerator PlayerTurn () {
 

 
 GameObject randombubble = DialogueBubble.PlayerTurn[Random.Range(0,DialogueBubble.PlayerTurn.Length)];
 FacialMouth FacialStartTalkPlayer = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.PlayerTurn[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[22];
FacialStartTalkPlayer.sounds = VoiceToPlay[22];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkPlayer.LipSync())  ;
	
}


else if (randombubble == DialogueBubble.PlayerTurn[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[23];
FacialStartTalkPlayer.sounds = VoiceToPlay[23];
 NekomimiGlados.audio.Play();
  StartCoroutine(FacialStartTalkPlayer.LipSync())  ;
	
}

else if (randombubble == DialogueBubble.PlayerTurn[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[24];
FacialStartTalkPlayer.sounds = VoiceToPlay[24];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkPlayer.LipSync())  ;
	
}




randombubble.SetActive(true) ;

yield return new WaitForSeconds (NekomimiGlados.audio.clip.length *1.2f);
 TTTIcon.ArrowWhoseTurn[0].SetActive(false) ;
   TTTIcon.ArrowWhoseTurn[1].SetActive(true) ;
DialogBobling  BubbleBobbing = TTTIcon.ArrowWhoseTurn[1].GetComponent("DialogBobling") as DialogBobling ;
BubbleBobbing.ResetPos () ;
randombubble.SetActive(false) ;
TTTWinnerChecking.ExchangeToPlayer ();

}




/// <summary>
/// win refers to the player: GladosRandomLosing passes true and GladosRandomWinning passes false.
/// Integer Random.Range leaves out its maximum, so false picks EffectGUI[3] or [4] and true picks
/// [0] or [1].
/// </summary>
public void EffectSystem ( bool win) {
GameObject SelecteEffectGUI = null;
if (win == false){

SelecteEffectGUI = EffectGUI[Random.Range(3,5)];
SelecteEffectGUI.SetActive(true) ;
Effect_up_disappear  TriggerTheEffect = SelecteEffectGUI.GetComponent("Effect_up_disappear") as Effect_up_disappear ;
TriggerTheEffect.TriggerUp () ;
}

if (win == true){

SelecteEffectGUI = EffectGUI[Random.Range(0,2)];
SelecteEffectGUI.SetActive(true) ;
Effect_up_disappear  TriggerTheEffect = SelecteEffectGUI.GetComponent("Effect_up_disappear") as Effect_up_disappear ;
TriggerTheEffect.TriggerUp () ;
}

}

/// <summary>
/// End of a game she won. It plays the loss sound effect and the player-loses effect, speaks a win
/// line and plays a random victory animation. It then updates the counters and score, clears the
/// board and taunts. After the taunt it refreshes the score and either starts the next game through
/// Exchange or ends the match.
/// </summary>
public IEnumerator GladosRandomWinning ()  {

Music.losteffect() ;
EffectSystem (false) ;
Random_Winning () ;


// Only the third animation name also triggers the right-eye blink below.
string[] win_random ={"Happy_win_a","Happy_win_b","Happy_win_c"};
string 	Randomwin = win_random[Random.Range(0,win_random.Length)];
if (Randomwin == win_random[2]) { 
NekomimiFaceposer  NekomimiFace = NekomimiGlados.GetComponent("NekomimiFaceposer") as NekomimiFaceposer ;
NekomimiFace.RightEyeBlink ();

}
// ClampForever holds the last frame after the clip ends, so she keeps the pose through the
// 1.2-times-length wait until the next crossfade.
NekomimiGlados.animation[Randomwin].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade(Randomwin,1f);
yield return new WaitForSeconds (NekomimiGlados.animation[Randomwin].length * 1.2f);
// Game-end bookkeeping: Round goes back to 1 for the next game's opening move, Turn and her score
// go up, and checkwinning and NotGladosWinning are reset. All of this happens before CleanUp.
Round = 1;
Turn = Turn+1;
GladosScore = GladosScore+1;
ChangeCheckWinning ();
GladosIsTheWinnerReset ();

TTTWinnerChecking.CleanUp();
Disable_all_Bubble () ;
// The taunt replaces audio.clip, so the wait below is timed by the taunt rather than by the win
// line.
Random_WinningTaunt();

NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
if ( Turn > MaxTurn  ) {
TTTIcon.RoundText.SetActive(false) ;
TTTIcon.RoundNumText.SetActive(false) ;
}



yield return new WaitForSeconds (NekomimiGlados.audio.clip.length  *1.2f);

Disable_all_Bubble () ;
ReadScore () ;
yield return new WaitForSeconds (1);



	// Turn was already raised above. If it was 10 before this game ended, it is now 11, which
	// exceeds MaxTurn 10, so Finalizing runs; if it was 5, it is now 6 and Exchange continues
	// play.
	if ( Turn <= MaxTurn  )
		TTTWinnerChecking.Exchange();	

     else {
     TTTIcon.RoundText.SetActive(false) ;
     TTTIcon.RoundNumText.SetActive(false) ;
				StartCoroutine (Finalizing ())	;
		}

}

/// <summary>
/// The four separate ifs read Winning[0] to Winning[3], so the array needs at least four entries.
/// Bubble 0 picks one of clips 3, 4 or 5 at random; bubbles 1 to 3 use clips 6, 7 and 8.
/// </summary>
public void Random_Winning () {
GameObject randombubble = DialogueBubble.Winning[Random.Range(0,DialogueBubble.Winning.Length)];
 FacialMouth FacialStartTalkA = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
AudioClip[] SpeakingR  ={VoiceToPlay[3],VoiceToPlay[4],VoiceToPlay[5]};
if (randombubble == DialogueBubble.Winning[0] ){
NekomimiGlados.audio.clip = SpeakingR[Random.Range(0,SpeakingR.Length)];
FacialStartTalkA.sounds = NekomimiGlados.audio.clip;
 NekomimiGlados.audio.Play();
 StartCoroutine( FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.Winning[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[6];
FacialStartTalkA.sounds = VoiceToPlay[6];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.Winning[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[7];
FacialStartTalkA.sounds = VoiceToPlay[7];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
}


if (randombubble == DialogueBubble.Winning[3] ){
NekomimiGlados.audio.clip = VoiceToPlay[8];
FacialStartTalkA.sounds = VoiceToPlay[8];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
}

randombubble.SetActive(true) ;

}


/// <summary>
/// WinningTaunt bubbles 0 to 2 map to clips 25 to 27. All three indices are read, so the array
/// needs at least three entries.
/// </summary>
public void  Random_WinningTaunt () {
GameObject randombubble = DialogueBubble.WinningTaunt[Random.Range(0,DialogueBubble.WinningTaunt.Length)];
FacialMouth FacialStartTalkA = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.WinningTaunt[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[25];
FacialStartTalkA.sounds = VoiceToPlay[25];
 NekomimiGlados.audio.Play();
  StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.WinningTaunt[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[26];
FacialStartTalkA.sounds = VoiceToPlay[26];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.WinningTaunt[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[27];
FacialStartTalkA.sounds = VoiceToPlay[27];
 NekomimiGlados.audio.Play();
  StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

randombubble.SetActive(true) ;

}


/// <summary>
/// End of a game the player won; it mirrors GladosRandomWinning. The player's score goes up, she
/// raises sad eyebrows, and a random losing pose is held with ClampForever. UnHappy_Idle loops
/// during the taunt, and she returns to Happy_Idle before the next game or Finalizing.
/// </summary>
public IEnumerator GladosRandomLosing ()  {

Music.wineffect() ;
EffectSystem (true) ;
Random_Losing () ;


string[] Lost_random ={"Lost_a","Lost_b","Lost_c"};
string Randomlost = Lost_random[Random.Range(0,Lost_random.Length)];
NekomimiFaceposer  NekomimiFace = NekomimiGlados.GetComponent("NekomimiFaceposer") as NekomimiFaceposer ;
NekomimiFace.sadeyebrow () ;
NekomimiGlados.animation[Randomlost].wrapMode = WrapMode.ClampForever ;
NekomimiGlados.animation.CrossFade(Randomlost,1f);
yield return new WaitForSeconds (NekomimiGlados.animation[Randomlost].length * 1.2f);
// The same bookkeeping as after her win, except that NotPlayerWinning is the flag reset here.
Round = 1;
Turn = Turn+1;
PlayerScore = PlayerScore+1;
ChangeCheckWinning ();
PlayerIsTheWinnerReset () ;
TTTWinnerChecking.CleanUp();
Disable_all_Bubble () ;
Random_LosingTaunt () ;
NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop ;
NekomimiGlados.animation.CrossFade("UnHappy_Idle",0.5f);

if ( Turn > MaxTurn  ) {
TTTIcon.RoundText.SetActive(false) ;
TTTIcon.RoundNumText.SetActive(false) ;
}


yield return new WaitForSeconds (NekomimiGlados.audio.clip.length  *1.2f);
Disable_all_Bubble () ;
ReadScore () ;
NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
yield return new WaitForSeconds (1);




	if ( Turn <= MaxTurn  )
		TTTWinnerChecking.Exchange();	

   

     else {
     TTTIcon.RoundText.SetActive(false) ;
     TTTIcon.RoundNumText.SetActive(false) ;
				StartCoroutine (Finalizing ())	;
		}
}

/// <summary>
/// The five ifs read Losing[0] to Losing[4], so the array needs at least five entries; they map in
/// order to clips 9 to 13.
/// </summary>
public void Random_Losing () {
	GameObject randombubble = DialogueBubble.Losing[Random.Range(0,DialogueBubble.Losing.Length)];
FacialMouth FacialStartTalkA = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.Losing[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[9];
FacialStartTalkA.sounds = VoiceToPlay[9];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
}

if (randombubble == DialogueBubble.Losing[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[10];
FacialStartTalkA.sounds = VoiceToPlay[10];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.Losing[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[11];
FacialStartTalkA.sounds = VoiceToPlay[11];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}


if (randombubble == DialogueBubble.Losing[3] ){
NekomimiGlados.audio.clip = VoiceToPlay[12];
FacialStartTalkA.sounds = VoiceToPlay[12];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

if (randombubble == DialogueBubble.Losing[4] ){
NekomimiGlados.audio.clip = VoiceToPlay[13];
FacialStartTalkA.sounds = VoiceToPlay[13];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}

randombubble.SetActive(true) ;
}


/// <summary>
/// LosingTaunt bubbles 0 to 2 map to clips 28 to 30, and all three indices are read.
/// </summary>
public void Random_LosingTaunt () {
	GameObject randombubble = DialogueBubble.LosingTaunt[Random.Range(0,DialogueBubble.LosingTaunt.Length)];

FacialMouth FacialStartTalkA = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.LosingTaunt[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[28];
FacialStartTalkA.sounds = VoiceToPlay[28];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
}

if (randombubble == DialogueBubble.LosingTaunt[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[29];
FacialStartTalkA.sounds = VoiceToPlay[29];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}


if (randombubble == DialogueBubble.LosingTaunt[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[30];
FacialStartTalkA.sounds = VoiceToPlay[30];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkA.LipSync())  ;
	
}



randombubble.SetActive(true) ;
}

/// <summary>
/// End of a drawn game. Neither score changes, a 1.5 s pause comes before the line, and Turn and
/// Round are updated as after a win. Here CleanUp runs only after the draw line's wait, while the
/// win and loss sequences run it before their taunt.
/// </summary>
public IEnumerator GladosRandomDraw ()  {
yield return new WaitForSeconds (1.5f);
Random_Draw () ;
Round = 1;
Turn = Turn+1;
ChangeCheckWinning ();
NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
if ( Turn > MaxTurn  ) {
TTTIcon.RoundText.SetActive(false) ;
TTTIcon.RoundNumText.SetActive(false) ;
}

yield return new WaitForSeconds (NekomimiGlados.audio.clip.length  *1.2f);

TTTWinnerChecking.CleanUp();
Disable_all_Bubble () ;
ReadScore () ;
yield return new WaitForSeconds (1);



	if ( Turn <= MaxTurn  )
		TTTWinnerChecking.Exchange();	

     else {
     TTTIcon.RoundText.SetActive(false) ;
     TTTIcon.RoundNumText.SetActive(false) ;
				StartCoroutine (Finalizing ())	;
		}


}


/// <summary>
/// DrawTurn bubbles 0 to 3 map to clips 31 to 34, and all four indices are read.
/// </summary>
public void Random_Draw () {
GameObject randombubble = DialogueBubble.DrawTurn[Random.Range(0,DialogueBubble.DrawTurn.Length)];
FacialMouth FacialStartTalkD = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.DrawTurn[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[31];
FacialStartTalkD.sounds = VoiceToPlay[31];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkD.LipSync())  ;
}

if (randombubble == DialogueBubble.DrawTurn[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[32];
FacialStartTalkD.sounds = VoiceToPlay[32];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkD.LipSync())  ;
}


if (randombubble == DialogueBubble.DrawTurn[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[33];
FacialStartTalkD.sounds = VoiceToPlay[33];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkD.LipSync())  ;
}

if (randombubble == DialogueBubble.DrawTurn[3] ){
NekomimiGlados.audio.clip = VoiceToPlay[34];
FacialStartTalkD.sounds = VoiceToPlay[34];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkD.LipSync())  ;
}


randombubble.SetActive(true) ;

}


/// <summary>
/// Ends the match. The three score comparisons cover every case, so exactly one branch runs. Each
/// branch hides the icons, speaks a final line and waits that clip's full length, without the 1.2
/// factor. When the match is decided, it also plays a result sound and shows the Win or Lose
/// overlay for that sound's length before returning to the menu.
/// </summary>
public IEnumerator Finalizing () {
if (PlayerScore == GladosScore) {
// HideAllIcon is started but not waited on, so the icons disappear while the final line is being
// spoken.
StartCoroutine(HideAllIcon ());

Finalizing_end () ;
NekomimiGlados.animation["Happy_Idle"].wrapMode = WrapMode.Loop ;
NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length);
Disable_all_Bubble () ;
yield return new WaitForSeconds (1);
BackToMainMenu () ;

}

else if (PlayerScore > GladosScore) {
StartCoroutine(HideAllIcon ());

NekomimiFaceposer  NekomimiFace = NekomimiGlados.GetComponent("NekomimiFaceposer") as NekomimiFaceposer ;
NekomimiFace.sadeyebrow () ;

Finalizing_end () ;
NekomimiGlados.animation["UnHappy_Idle"].wrapMode = WrapMode.Loop ;
NekomimiGlados.animation.CrossFade("UnHappy_Idle",1f);
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length);
// The music is stopped first, and the overlay's duration is then read from the static
// MusicPlayer.EffectSound clip.
Music.StopMusic () ;

Music.winsound() ;


Disable_all_Bubble () ;
TTTIcon.Win.SetActive(true) ;
yield return new WaitForSeconds (MusicPlayer.EffectSound.clip.length);
TTTIcon.Win.SetActive(false) ;

BackToMainMenu () ;
}

else if (PlayerScore < GladosScore) {
StartCoroutine(HideAllIcon ());

Finalizing_end () ;
NekomimiGlados.animation["Happy_Idle"].wrapMode = WrapMode.Loop ;
NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
yield return new WaitForSeconds (NekomimiGlados.audio.clip.length);
Music.StopMusic () ;

Music.lostsound() ;


Disable_all_Bubble () ;
TTTIcon.Lose.SetActive(true) ;
yield return new WaitForSeconds (MusicPlayer.EffectSound.clip.length);
TTTIcon.Lose.SetActive(false) ;

BackToMainMenu () ;
}



}
/// <summary>
/// The bubble starts as FinalAppearance[0], and one of the three comparisons always holds: index 0
/// and clip 35 for a tie, index 1 and clip 36 when the player leads, index 2 and clip 37 when she
/// leads.
/// </summary>
public void Finalizing_end () {
GameObject randombubble = DialogueBubble.FinalAppearance[0];
FacialMouth FacialStartTalkFinal = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (PlayerScore == GladosScore) {
randombubble = DialogueBubble.FinalAppearance[0] ;
NekomimiGlados.audio.clip = VoiceToPlay[35];
FacialStartTalkFinal.sounds = VoiceToPlay[35];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkFinal.LipSync())  ;
 
}

if (PlayerScore > GladosScore) {
randombubble = DialogueBubble.FinalAppearance[1] ;
NekomimiGlados.audio.clip = VoiceToPlay[36];
FacialStartTalkFinal.sounds = VoiceToPlay[36];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkFinal.LipSync())  ;
 
}

if (PlayerScore < GladosScore) {
randombubble = DialogueBubble.FinalAppearance[2] ;
NekomimiGlados.audio.clip = VoiceToPlay[37];
FacialStartTalkFinal.sounds = VoiceToPlay[37];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkFinal.LipSync())  ;
  
}
randombubble.SetActive(true) ;
}

/// <summary>
/// The player buttons are deactivated at once. The board, both turn arrows, the banner, the
/// get-ready bubble and the score texts follow 0.1 s later.
/// </summary>
public IEnumerator HideAllIcon ( ) {

foreach (GameObject i in TTTPlayerButton)
 {
 i.SetActive(false) ;
 }

yield return new WaitForSeconds (0.1f);
TTTIcon.TicTacToeBoard.SetActive(false) ;
TTTIcon.ArrowWhoseTurn[0].SetActive(false) ;
TTTIcon.ArrowWhoseTurn[1].SetActive(false) ;
DialogueBubble.TTTBanner.SetActive(false) ;
DialogueBubble.GetReady.SetActive(false) ;
TTTIcon.ScoreBoard.SetActive(false) ;
TTTIcon.GladosScoreText.SetActive(false) ;
TTTIcon.PlayerScoreText.SetActive(false) ;
TTTIcon.RoundText.SetActive(false) ;
TTTIcon.RoundNumText.SetActive(false) ;

}



/// <summary>
/// Resets the match and returns to the menu. It runs CleanUp, sets both scores to zero and Turn and
/// Round to 1, then restores menu music, the IdleA loop and random faces. It restarts the menu
/// effect and the random orbit, clears OnGame and starts the play button's Yoyo. Mobile camera
/// control is left disabled.
/// </summary>
public void BackToMainMenu () {
TTTWinnerChecking.CleanUp();

GladosScore = 0 ;
PlayerScore = 0 ;
Turn = 1 ;
Round = 1 ;
Music.Play_menu_music();


NekomimiGlados.animation["IdleA"].wrapMode = WrapMode.Loop ;
NekomimiGlados.animation.CrossFade("IdleA",1f);

NekomimiFaceposer  NekomimiFace = NekomimiGlados.GetComponent("NekomimiFaceposer") as NekomimiFaceposer ;
NekomimiFace.RandomFace = true ;

StartCoroutine(MainMenuStacker.RunTheEffect ());
OrbitCam.DisableMobileControl = true ;
RandomOrbitRotate ROT = this.GetComponent("RandomOrbitRotate") as RandomOrbitRotate ;

ROT.RandomizeNow =true ;

OnGame = false ;
 StartCoroutine(PlayButton. Yoyo());

}


 /// <summary>
 /// During a match, Escape reloads scene 0 through Application.LoadLevel, which throws away all
 /// match state and running coroutines.
 /// </summary>
 void Update () {

if ( OnGame == true ) {
if (Input.GetKeyDown(KeyCode.Escape))  Application.LoadLevel(0) ;

}
}



/// <summary>
/// Called by Randomizing after each of her moves. Makebet bubbles 0 to 2 map to clips 14 to 16, and
/// all three indices are read.
/// </summary>
public void Random_MakingBet () {
GameObject randombubble = DialogueBubble.Makebet[Random.Range(0,DialogueBubble.Makebet.Length)];
FacialMouth FacialStartTalkE = NekomimiGlados.GetComponent("FacialMouth") as FacialMouth ;
if (randombubble == DialogueBubble.Makebet[0] ){
NekomimiGlados.audio.clip = VoiceToPlay[14];
FacialStartTalkE.sounds = VoiceToPlay[14];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkE.LipSync())  ;
}


if (randombubble == DialogueBubble.Makebet[1] ){
NekomimiGlados.audio.clip = VoiceToPlay[15];
FacialStartTalkE.sounds = VoiceToPlay[15];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkE.LipSync())  ;
}

if (randombubble == DialogueBubble.Makebet[2] ){
NekomimiGlados.audio.clip = VoiceToPlay[16];
FacialStartTalkE.sounds = VoiceToPlay[16];
 NekomimiGlados.audio.Play();
 StartCoroutine(FacialStartTalkE.LipSync())  ;
}



randombubble.SetActive(true) ;

}

/// <summary>
/// NotPlayerWinning false means a player win has been reported. GladosRandomLosing sets it back to
/// true through PlayerIsTheWinnerReset.
/// </summary>
public void PlayerIsTheWinner ()  {
NotPlayerWinning =false ;
}

public void PlayerIsTheWinnerReset ()  {
NotPlayerWinning =true ;
}


/// <summary>
/// The same pattern for her: false means she has won, and GladosRandomWinning restores it through
/// GladosIsTheWinnerReset.
/// </summary>
public void GladosIsTheWinner ()  {
NotGladosWinning =false ;
}

public void GladosIsTheWinnerReset ()  {
NotGladosWinning =true ;
}



/// <summary>
/// A short-lived guard used only in GladosMoving; see the comment there.
/// </summary>
private bool safety;
/// <summary>
/// Both flags start true, meaning no win has been reported. GladosMoving and Randomizing read them
/// to decide whether to keep playing.
/// </summary>
private bool NotPlayerWinning =true;
private bool NotGladosWinning =true;

/// <summary>
/// Makes her move. It first runs the player-win check, then picks a move strategy from Round. Every
/// strategy ends by starting Randomizing, which plays the move, advances Round and checks for her
/// win or a draw.
/// </summary>
public IEnumerator GladosMoving ()  {

yield return new WaitForSeconds (0.1f);




// The flag is read only after a 0.5 s wait, so a call to PlayerIsTheWinner within that time stops
// her from moving.
TTTWinnerChecking.CheckPlayerWinning() ;
yield return new WaitForSeconds (0.5f);



    if (NotPlayerWinning ==true ) {

// The flag is set and then tested again after 0.1 s. If another GladosMoving run overlaps and
// clears the flag in that window, the run that resumes later finds it false and makes no move.
safety = true ;
	yield return new WaitForSeconds (0.1f);
if (safety ==true ) {
safety = false ;
			// First move of a game: any cell. Random.Range with ints leaves out its maximum, so
			// Random.Range(0,9) gives 0 to 8.
			if ( Round == 1 ) {
				GlaStart = Random.Range(0,9);
				StartCoroutine( Randomizing ())  ;
			}

			else if ( Round == 2 ) 	Round2G () ;
			
							
			else if ( Round == 3 ) 	{
				// CheckWinning sets checkwinning synchronously when it queues a winning or
				// blocking move, so Round3G runs only when neither was found. Rounds 3 to 8 repeat
				// this step unchanged.
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}		

else if ( Round == 4 ) 	{
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}		

else if ( Round == 5 ) 	{
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}		
else if ( Round == 6 ) 	{
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}		

else if ( Round == 7 ) 	{
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}		

else if ( Round == 8 ) 	{
				CheckWinning ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}

else if ( Round == 9 ) 	{
				CheckWinning ();
				// On round 9 a draw check also runs before the win-or-block search. On round 10
				// only the draw check runs.
				TTTWinnerChecking.CheckDraw ();
				yield return new WaitForSeconds (0.5f);
				if (checkwinning ==false) Round3G ();
				
			}
			else if ( Round == 10 ) 	
				TTTWinnerChecking.CheckDraw() ;



}

 		}



}



/// <summary>
/// Called after every move and at each game's end, so a queued-move flag never carries into the
/// next decision.
/// </summary>
public void ChangeCheckWinning () {
checkwinning = false ;
}

/// <summary>
/// Two passes in a fixed order, and the first match queues the move. The first pass looks for a
/// line where she holds two cells; the second looks for two of the player's cells to block. Each
/// test also requires the third cell to be free in both her flags and UsedMove. Within each pass
/// the lines are checked in order: rows A, B and C, then the A1–C3 and A3–C1 diagonals, then the 1,
/// 2 and 3 columns.
/// </summary>
public  void CheckWinning () {




	// For example, if she holds A1 and A2 and A3 is empty, GlaStart becomes 2 and Randomizing
	// claims A3, completing row A.
	if   (GladosMove.A1Button == true && GladosMove.A2Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}



	else if   (GladosMove.A1Button == true && GladosMove.A3Button ==true && GladosMove.A2Button ==false &&  PlayerMoveStep.UsedMove.A2Button ==false  ) {

	GlaStart = 1;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A2Button == true && GladosMove.A3Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B1Button == true && GladosMove.B2Button ==true && GladosMove.B3Button ==false &&  PlayerMoveStep.UsedMove.B3Button ==false  ) {

	GlaStart = 5;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.B1Button == true && GladosMove.B3Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B2Button == true && GladosMove.B3Button ==true && GladosMove.B1Button ==false &&  PlayerMoveStep.UsedMove.B1Button ==false  ) {

	GlaStart = 3;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.C1Button == true && GladosMove.C2Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.C1Button == true && GladosMove.C3Button ==true && GladosMove.C2Button ==false &&  PlayerMoveStep.UsedMove.C2Button ==false  ) {

	GlaStart = 7;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.C2Button == true && GladosMove.C3Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A1Button == true && GladosMove.B2Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	// Diagonal checks. The two ends plus the centre B2 (cell 4) make a line.
	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A1Button == true && GladosMove.C3Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B2Button == true && GladosMove.C3Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.A3Button == true && GladosMove.B2Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A3Button == true && GladosMove.C1Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B2Button == true && GladosMove.C1Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}



		else if   (GladosMove.A1Button == true && GladosMove.B1Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	// Column checks: A1, B1 and C1 are cells 0, 3 and 6, and so on for the other columns.
	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A1Button == true && GladosMove.C1Button ==true && GladosMove.B1Button ==false &&  PlayerMoveStep.UsedMove.B1Button ==false  ) {

	GlaStart = 3;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B1Button == true && GladosMove.C1Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.A2Button == true && GladosMove.B2Button ==true && GladosMove.C2Button ==false &&  PlayerMoveStep.UsedMove.C2Button ==false  ) {

	GlaStart = 7;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A2Button == true && GladosMove.C2Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B2Button == true && GladosMove.C2Button ==true && GladosMove.A2Button ==false &&  PlayerMoveStep.UsedMove.A2Button ==false  ) {

	GlaStart = 1;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.A3Button == true && GladosMove.B3Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (GladosMove.A3Button == true && GladosMove.C3Button ==true && GladosMove.B3Button ==false &&  PlayerMoveStep.UsedMove.B3Button ==false  ) {

	GlaStart = 5;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (GladosMove.B3Button == true && GladosMove.C3Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

















	else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.A2Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	// The blocking pass is reached only when no winning line of hers exists, so completing her own
	// line always comes before blocking. For example, if the player holds A1 and A2 with A3 free,
	// GlaStart is 2.
	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}



	else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.A3Button ==true && GladosMove.A2Button ==false &&  PlayerMoveStep.UsedMove.A2Button ==false  ) {

	GlaStart = 1;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A2Button == true && PlayerMoveStep.PlayerMove.A3Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B1Button == true && PlayerMoveStep.PlayerMove.B2Button ==true && GladosMove.B3Button ==false &&  PlayerMoveStep.UsedMove.B3Button ==false  ) {

	GlaStart = 5;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.B1Button == true && PlayerMoveStep.PlayerMove.B3Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B2Button == true && PlayerMoveStep.PlayerMove.B3Button ==true && GladosMove.B1Button ==false &&  PlayerMoveStep.UsedMove.B1Button ==false  ) {

	GlaStart = 3;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.C1Button == true && PlayerMoveStep.PlayerMove.C2Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.C1Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.C2Button ==false &&  PlayerMoveStep.UsedMove.C2Button ==false  ) {

	GlaStart = 7;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.C2Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.B2Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B2Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.A3Button == true && PlayerMoveStep.PlayerMove.B2Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	GlaStart = 6;
	StartCoroutine(Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A3Button == true && PlayerMoveStep.PlayerMove.C1Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B2Button == true && PlayerMoveStep.PlayerMove.C1Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}



		else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.B1Button ==true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false  ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A1Button == true && PlayerMoveStep.PlayerMove.C1Button ==true && GladosMove.B1Button ==false &&  PlayerMoveStep.UsedMove.B1Button ==false  ) {

	GlaStart = 3;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B1Button == true && PlayerMoveStep.PlayerMove.C1Button ==true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.A2Button == true && PlayerMoveStep.PlayerMove.B2Button ==true && GladosMove.C2Button ==false &&  PlayerMoveStep.UsedMove.C2Button ==false  ) {

	GlaStart = 7;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A2Button == true && PlayerMoveStep.PlayerMove.C2Button ==true && GladosMove.B2Button ==false &&  PlayerMoveStep.UsedMove.B2Button ==false  ) {

	GlaStart = 4;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B2Button == true && PlayerMoveStep.PlayerMove.C2Button ==true && GladosMove.A2Button ==false &&  PlayerMoveStep.UsedMove.A2Button ==false  ) {

	GlaStart = 1;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.A3Button == true && PlayerMoveStep.PlayerMove.B3Button ==true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}


	else if   (PlayerMoveStep.PlayerMove.A3Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.B3Button ==false &&  PlayerMoveStep.UsedMove.B3Button ==false  ) {

	GlaStart = 5;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}

	else if   (PlayerMoveStep.PlayerMove.B3Button == true && PlayerMoveStep.PlayerMove.C3Button ==true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false  ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;
			checkwinning =true;	


	
	}







}

/// <summary>
/// Scratch values used only by Round2G.
/// </summary>
int[] choices = new int[]  {};
int myRandomIndex  = 0;


/// <summary>
/// Each cell is tested in its own if, and the candidate list is the other eight cells. For example,
/// if the player took B2, choices becomes {0,1,2,3,5,6,7,8}; Random.Range(0, 8) gives an index from
/// 0 to 7, so cell 4 cannot be picked. With exactly one flagged cell, exactly one Randomizing run
/// starts.
/// </summary>
public void Round2G () {
if (PlayerMoveStep.UsedMove.A1Button ==true ) {
 
choices = new int[]  {1,2,3,4,5,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.A2Button ==true ) {
 
choices = new int[]  {0,2,3,4,5,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.A3Button ==true ) {
 
choices = new int[]  {0,1,3,4,5,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.B1Button ==true ) {
 
choices = new int[]  {0,1,2,4,5,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.B2Button ==true ) {
 
choices = new int[]  {0,1,2,3,5,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.B3Button ==true ) {
 
choices = new int[]  {0,1,2,3,4,6,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.C1Button ==true ) {
 
choices = new int[]  {0,1,2,3,4,5,7,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.C2Button ==true ) {
 
choices = new int[]  {0,1,2,3,4,5,6,8};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}

if (PlayerMoveStep.UsedMove.C3Button ==true ) {
 
choices = new int[]  {0,1,2,3,4,5,6,7};
myRandomIndex = Random.Range(0, choices.Length);
GlaStart = choices[myRandomIndex];

	StartCoroutine( Randomizing ())  ;

}


}

/// <summary>
/// Positional move when there is nothing to win or block. It takes the centre if it is free.
/// Otherwise it takes the corner opposite a corner that is paired with the centre, with one side
/// holding the corner and the other the centre. Failing that, it takes the first free corner in the
/// order A1, A3, C1, C3, then the first free edge in the order A2, B1, B3, C2.
/// </summary>
public void Round3G ()  {

	// UsedMove covers cells taken by either side, so this test alone shows that B2 is still empty.
	if (!PlayerMoveStep.UsedMove.B2Button  ) {
		GlaStart= 4;
		StartCoroutine(Randomizing ())  ;
	}

	

	

	else if   (PlayerMoveStep.PlayerMove.A1Button == true  && GladosMove.B2Button == true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	// For example, if the player holds A1, she holds B2 and C3 is free, she takes cell 8 (C3). The
	// three branches that follow apply the same rule to the other corners, and the next four
	// handle her corner opposite the player's centre.
	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;


	
	}



		else if   (GladosMove.A1Button ==true  && PlayerMoveStep.PlayerMove.B2Button == true && GladosMove.C3Button ==false &&  PlayerMoveStep.UsedMove.C3Button ==false  ) {

	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;


	
	}

		else if   (PlayerMoveStep.PlayerMove.C3Button ==true  && GladosMove.B2Button == true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;


	
	}



		else if   (GladosMove.C3Button ==true  && PlayerMoveStep.PlayerMove.B2Button == true && GladosMove.A1Button ==false &&  PlayerMoveStep.UsedMove.A1Button ==false  ) {

	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;


	
	}

		else if   (PlayerMoveStep.PlayerMove.A3Button == true  && GladosMove.B2Button == true   && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;


	
	}



		else if   (GladosMove.A3Button ==true  && PlayerMoveStep.PlayerMove.B2Button == true && GladosMove.C1Button ==false &&  PlayerMoveStep.UsedMove.C1Button ==false ) {

	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.PlayerMove.C1Button ==true  && GladosMove.B2Button == true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;


	
	}



		else if   (GladosMove.C1Button ==true  && PlayerMoveStep.PlayerMove.B2Button == true && GladosMove.A3Button ==false &&  PlayerMoveStep.UsedMove.A3Button ==false ) {

	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.A1Button == false && GladosMove.A1Button == false ) {

	// Fallback order: corners first (0, 2, 6, 8), then edges (1, 3, 5, 7). A cell counts as free
	// only when it is clear in both UsedMove and her flags.
	GlaStart = 0;
	StartCoroutine( Randomizing ())  ;


	
	}


	else if   (PlayerMoveStep.UsedMove.A3Button == false && GladosMove.A3Button == false ) {
	GlaStart = 2;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.C1Button == false && GladosMove.C1Button == false ) {
	GlaStart = 6;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.C3Button == false  && GladosMove.C3Button == false ) {
	GlaStart = 8;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.A2Button == false && GladosMove.A2Button == false ) {
	GlaStart = 1;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.B1Button == false  && GladosMove.B1Button == false ) {
	GlaStart = 3;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.B3Button == false && GladosMove.B3Button == false ) {
	GlaStart = 5;
	StartCoroutine( Randomizing ())  ;


	
	}

	else if   (PlayerMoveStep.UsedMove.C2Button == false && GladosMove.C2Button == false ) {
	GlaStart = 7;
	StartCoroutine( Randomizing ())  ;




	}


}

/// <summary>
/// Plays the move chosen in GlaStart. After 0.5 s she plays the pointing animation for that cell
/// and waits its full length. Then the cell is marked as hers, taken, lit on the board, and the
/// player's button for it is disabled. A GlaStart outside 0 to 8 skips the cell step, but the rest
/// still runs.
/// </summary>
public IEnumerator Randomizing () {
yield return new WaitForSeconds (0.5f);

if (GlaStart == 0) {
 
 

 // ClampForever keeps her pointing until the later crossfade back to Happy_Idle.
 NekomimiGlados.animation["Guessing_A1"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_A1",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_A1"].length);
// Each cell branch makes the same five updates: the board icon flag, the button light, her cell
// flag, the shared UsedMove flag, and disabling the matching PlayerButton entry so the player
// cannot claim that cell.
GladosButton.IconStatus.A1Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.A1Button = true ;
PlayerMoveStep.UsedMove.A1Button = true;
PlayerButton[0].DisableMe () ;


}

else if (GlaStart == 2 ) {
 NekomimiGlados.animation["Guessing_A3"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_A3",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_A3"].length);
GladosButton.IconStatus.A3Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.A3Button = true ;
PlayerMoveStep.UsedMove.A3Button = true;
PlayerButton[2].DisableMe () ;
}
else if (GlaStart == 6 ) {
 NekomimiGlados.animation["Guessing_C1"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_C1",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_C1"].length);
GladosButton.IconStatus.C1Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.C1Button = true ;
PlayerMoveStep.UsedMove.C1Button = true;
PlayerButton[6].DisableMe () ;
}

else if (GlaStart == 8 ) {
 NekomimiGlados.animation["Guessing_C3"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_C3",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_C3"].length);
GladosButton.IconStatus.C3Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.C3Button = true ;
PlayerMoveStep.UsedMove.C3Button = true;
PlayerButton[8].DisableMe () ;
}

else if (GlaStart == 1 ) {
 
NekomimiGlados.animation["Guessing_A2"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_A2",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_A2"].length);
GladosButton.IconStatus.A2Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.A2Button = true ;
PlayerMoveStep.UsedMove.A2Button = true;
PlayerButton[1].DisableMe () ;
}

else if (GlaStart == 3 ) {
 NekomimiGlados.animation["Guessing_B1"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_B1",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_B1"].length);
GladosButton.IconStatus.B1Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.B1Button = true ;
PlayerMoveStep.UsedMove.B1Button = true;
PlayerButton[3].DisableMe () ;
}

else if (GlaStart == 5 ) {
 NekomimiGlados.animation["Guessing_B3"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_B3",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_B3"].length);
GladosButton.IconStatus.B3Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.B3Button = true ;
PlayerMoveStep.UsedMove.B3Button = true;
PlayerButton[5].DisableMe () ;
}
else if (GlaStart == 7 ) {
 NekomimiGlados.animation["Guessing_C2"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_C2",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_C2"].length);
GladosButton.IconStatus.C2Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.C2Button = true ;
PlayerMoveStep.UsedMove.C2Button = true;
PlayerButton[7].DisableMe () ;
}

else if (GlaStart == 4 ) {
 NekomimiGlados.animation["Guessing_B2"].wrapMode = WrapMode.ClampForever ;
 NekomimiGlados.animation.CrossFade("Guessing_B2",1f);
yield return new WaitForSeconds (NekomimiGlados.animation["Guessing_B2"].length);
GladosButton.IconStatus.B2Button = true  ;
GladosButton.LiteUpButton() ;
GladosMove.B2Button = true ;
PlayerMoveStep.UsedMove.B2Button = true;
PlayerButton[4].DisableMe () ;
}

// The bet line and the button sound play after the move has landed.
Random_MakingBet () ;
Music.gladospushbutton() ;
yield return new WaitForSeconds (0.1f);

NekomimiGlados.animation.CrossFade("Happy_Idle",1f);
// Round advances here, once per completed move, so the next GladosMoving picks its strategy by how
// many moves she has made.
Round = Round+1;
ChangeCheckWinning ();
yield return new WaitForSeconds (1);
// The win check gets 1 s after the move. The draw check follows only if NotGladosWinning is still
// true, so a win is never also scored as a draw.
TTTWinnerChecking.CheckGladosWinning() ;

		if (NotGladosWinning == true  )
			  TTTWinnerChecking.CheckDraw() ;
	
Disable_all_Bubble ()	;	
yield return new WaitForSeconds (0.1f);

		// Only when she has not won are the player's cells handed back.
		if (NotGladosWinning ==true  ) {

				// Only active objects tagged TTTPlayer are returned, so hidden player buttons are
				// not switched back.
				GameObject[] TTTPlayers = GameObject.FindGameObjectsWithTag("TTTPlayer") ;
                foreach (GameObject i in TTTPlayers)
                 {

                 TTTButton MA = i.GetComponent("TTTButton") as TTTButton ;
				MA.PlayerRoundExchange();
				}
		

}

}

}
