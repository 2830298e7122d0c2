using UnityEngine;



[System.Serializable]
public class FacialMouth : MonoBehaviour {
	// Source sample
	public AudioClip sounds;
	// frequency
	private float[] freqData;
	// Another sample
	private int nSamples;          // Sample Size
	private int fMax;              // Highest Freq
	// tALK AS YOU WISH
	private bool talkingnow;
	// Adjust ure data frq by author
	public int volume;
	public int frqLow;
	public int frqHigh;
	// DatRead
	public float DATAREAD;


	public FacialMouth(){
		nSamples = 1024;
		fMax = 24000;
		volume = 40;
		frqLow = 200;
		frqHigh = 800;
	}

	public virtual float BandVol (float fLow, float fHigh) {
		fLow = Mathf.Clamp(fLow, 20, fMax); // limit low...
		fHigh = Mathf.Clamp(fHigh, fLow, fMax); // and high frequencies
		
		// get spectrum
		audio.GetSpectrumData(freqData, 0, FFTWindow.BlackmanHarris);
		
		// Maps hertz to spectrum bins. With the defaults, 200 Hz gives bin 8 (200*1024/24000 =
		// 8.53) and 800 Hz gives bin 34.
		int n1 = (int)Mathf.Floor(fLow * nSamples / fMax);
		int n2 = (int)Mathf.Floor(fHigh * nSamples / fMax);
		float sum = 0;
		// average the volumes of frequencies fLow to fHigh
		for (int i=n1; i <= n2; i++) {
			sum += freqData[i];
		}
		// With the defaults that is 27 bins, so the sum is divided by 27.
		return sum / (n2-n1+1);
	}
	// Fire it up
	public virtual void Start () {
		// Must run before the first Update, because BandVol fills this buffer.
		freqData = new float[nSamples];
	}
	
	public virtual void Update () {

		// The default volume 40 gives a factor of 160, and the result is held to 0..100 for the
		// face poser.
		DATAREAD = Mathf.Clamp(BandVol(frqLow,frqHigh)*(volume*4),0,100);

		// Update the script to Throught the Faceposer
		GetComponent<NekomimiFaceposer>().FaceTalking(DATAREAD);
	}
	// LIP SYNC, since We attached the script Through other script, this will work too
	public virtual System.Collections.IEnumerator LipSync () {
		talkingnow = true;
		audio.clip = sounds;
		audio.Play();
		// Waits the full clip length and only then resets the face.
		yield return new WaitForSeconds(audio.clip.length);
		talkingnow = false;
		GetComponent<NekomimiFaceposer>().ResetFace();
	}
}
