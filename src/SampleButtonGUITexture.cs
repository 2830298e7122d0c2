[System.Serializable]
public class SampleButtonGUITexture : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Clicking this object has no effect.
	/// </summary>
	public virtual void OnMouseUp()
	{
	}
	public virtual void Main()
	{
	}
}
