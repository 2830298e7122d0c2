/// <summary>
/// Quits the application when clicked; the editor ignores Application.Quit.
/// </summary>
[System.Serializable]
public class ExitButton : UnityEngine.MonoBehaviour
{
	public virtual void OnMouseUp()
	{
		UnityEngine.Application.Quit();
	}
	public virtual void Main()
	{
	}
}
