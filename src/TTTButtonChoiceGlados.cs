/// <summary>
/// Shows the opposing side's icons on the board. LiteUpButton activates the icon for each cell
/// whose StatusG flag is set, and LiteDownButton hides every icon.
/// </summary>
[System.Serializable]
public class StatusG
{
	public bool A1Button = false;
	public bool A2Button = false;
	public bool A3Button = false;
	public bool B1Button = false;
	public bool B2Button = false;
	public bool B3Button = false;
	public bool C1Button = false;
	public bool C2Button = false;
	public bool C3Button = false;
}
[System.Serializable]
public class TTTButtonGlados : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Ordered A1, A2, A3, B1 through C3, so the index is row × 3 + column; C2 maps to 2 × 3 + 1 =
	/// 7.
	/// </summary>
	public UnityEngine.GameObject[] IconGlados;
	public StatusG IconStatus;
	
	/// <summary>
	/// Only turns icons on, so clearing them needs LiteDownButton.
	/// </summary>
	public virtual void LiteUpButton()
	{
		if (IconStatus.A1Button) IconGlados[0].SetActive(true);
		if (IconStatus.A2Button) IconGlados[1].SetActive(true);
		if (IconStatus.A3Button) IconGlados[2].SetActive(true);
		if (IconStatus.B1Button) IconGlados[3].SetActive(true);
		if (IconStatus.B2Button) IconGlados[4].SetActive(true);
		if (IconStatus.B3Button) IconGlados[5].SetActive(true);
		if (IconStatus.C1Button) IconGlados[6].SetActive(true);
		if (IconStatus.C2Button) IconGlados[7].SetActive(true);
		if (IconStatus.C3Button) IconGlados[8].SetActive(true);
		
	}
	
	public virtual void LiteDownButton()
	{
		
		foreach (UnityEngine.GameObject Icon in IconGlados) Icon.SetActive(false);
		return;
		
	}
	
	public virtual void Main()
	{
	}
}
