/*
 * Switches between the idle menu view and a free observe mode around the model. Entering stops
 * random orbiting, hides the menu, shows the instructions and unlocks camera control at rotate
 * speed 5. Escape undoes each of these steps and resets the camera. While observing, randomvoice
 * plays a random clip with lip sync.
 */
using UnityScript.Lang;

[System.Serializable]
public class ObserveCode : UnityEngine.MonoBehaviour
{
	public MainMenuButtonAnimation MainMenuStacker;
	public UnityEngine.GameObject OrbitCam;
	public UnityEngine.GameObject InstructGui;
	public UnityEngine.GameObject NekomimiGlados;
	public bool ObserveNow = false;
	public UnityEngine.AudioClip[] RandomVoice;
	
	
	/// <summary>
	/// Runs every 10 s after a first 10 s delay once Main has run. The clip is set on both the
	/// AudioSource and FacialMouth before playback and LipSync start, so both use the same sound.
	/// </summary>
	public virtual void randomvoice()
	{
		if (this.ObserveNow)
		{
			UnityEngine.AudioClip RandomSelect = this.RandomVoice[UnityEngine.Random.Range(0, this.RandomVoice.Length)];
			var NekomimiFacialMouth = (FacialMouth)this.NekomimiGlados.GetComponent(typeof(FacialMouth));
			this.NekomimiGlados.audio.clip = RandomSelect;
			NekomimiFacialMouth.sounds = RandomSelect;
			this.NekomimiGlados.audio.Play();
			StartCoroutine_Auto(NekomimiFacialMouth.LipSync());
		}
	}
	public virtual void Hide_n_active()
	{
		if (this.ObserveNow)
		{
			((RandomOrbitRotate)this.GetComponent(typeof(RandomOrbitRotate))).RandomizeNow = false;
			this.MainMenuStacker.TurnOff();
			this.InstructGui.SetActive(true);
			((OrbitCamera)this.OrbitCam.GetComponent(typeof(OrbitCamera))).DisableMobileControl = false;
			((OrbitCamera)this.OrbitCam.GetComponent(typeof(OrbitCamera))).RotateSpeed = 5;
		}
	}
	
	public virtual void Update()
	{
		if (ObserveNow)
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			StartCoroutine_Auto(MainMenuStacker.RunTheEffect());
			InstructGui.SetActive(false);
			((OrbitCamera)OrbitCam.GetComponent(typeof(OrbitCamera))).DisableMobileControl = true;
			resetcam();
			((RandomOrbitRotate)GetComponent(typeof(RandomOrbitRotate))).RandomizeNow = true;
			ObserveNow = false;
		}
	}
	
	/// <summary>
	/// Returns the orbit camera to zero rotation, its fixed starting distance and rotate speed 1.
	/// The play buttons also call this before a game starts.
	/// </summary>
	public virtual void resetcam()
	{
		var NowBack = (OrbitCamera)this.OrbitCam.GetComponent(typeof(OrbitCamera));
		NowBack.cameraRotSide = 0;
		NowBack.cameraRotUp = 0;
		NowBack.distance = 2.017802f;
		NowBack.RotateSpeed = 1;
	}
	
	public virtual void Main()
	{
		InvokeRepeating("randomvoice", 10, 10);
	}
}
