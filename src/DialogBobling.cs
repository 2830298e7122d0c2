using UnityEngine;
/* THIS CODE IS AN IMPROVISED BOBLING NEKO EAR CODE,
Originally code for Ear boblings only, this is improvised to be used with Gothic Dialog UI

Since UnityScript can't be used for adding a component on Serialization, this is the dirt god work around.
 * */
[System.Serializable]
public class DialogBobling : MonoBehaviour {
	// Make it Boblingngnngnngng
	public bool Bobling;
	// Turn it Off, or on, the bobling are so complicated to spell out, Bobling might work vertically
	public bool BobVertical;
	public bool BobHorizontal;
	
	private bool BOB;
	/// <summary>
	/// The Y and the X read in Awake, which ResetPos puts back.
	/// </summary>
	private float LastPost;
	private float LastPostX;

	public DialogBobling(){
		BobVertical = true;
	}
	public virtual void Awake() {
		
		// Start it up, as invidual
		// Vertical
		if (BobVertical == true) {
			LastPost = transform.position.y;// AXIS Y
			transform.position = new Vector3(transform.position.x,LastPost,transform.position.z);
		}
		// Horizontal
		if (BobHorizontal == true) {
			LastPostX = transform.position.x;// AXIS X
			transform.position = new Vector3(LastPostX,transform.position.y,transform.position.z);
		}
	}
	// Call this function to stop it boblingng
	public virtual void ResetPos () {
		// Reset, in invidual state
		// Vertical
		if (BobVertical == true) {
			transform.position = new Vector3(transform.position.x,LastPost,transform.position.z);
		}
		// Horizontal
		if (BobHorizontal == true) {
			transform.position = new Vector3(LastPostX,transform.position.y,transform.position.z);
		}
	}
	// the boblingngnng
	public virtual void Boby () {
		// Flips direction each time InvokeRepeating calls it, every 0.6 seconds.
		BOB = !(BOB);
	}
	// Update Boblning
	public virtual void Update () {
		// Moves 0.0009 units per frame rather than per second, so the travel in each 0.6 s
		// half-cycle depends on frame rate. At 60 fps that is about 0.032 units.
		if (Bobling == true) {
			// Vertical
			if (BobVertical == true) {
				if (BOB == true){
					transform.position = new Vector3(transform.position.x, transform.position.y + 0.0009f, transform.position.z);
				}else{
					transform.position = new Vector3(transform.position.x, transform.position.y - 0.0009f,transform.position.z);
				}
			}
			// Horizontal
			if (BobHorizontal == true) {
				if (BOB == true){
					transform.position = new Vector3(transform.position.x + 0.0009f, transform.position.y,transform.position.z);
				}else{
					transform.position = new Vector3(transform.position.x - 0.0009f, transform.position.y,transform.position.z);
				}
			}
		}
	}
	// Start Bobling
	public virtual void Main () {
		// Bobbing needs both this timer and Bobling set to true.
		InvokeRepeating("Boby",0.6f,0.6f);
	}
}
