/*
 * Nine serializable flags, one per cell of a three-by-three grid labelled letter plus digit.
 */
using System;
using UnityEngine;

[Serializable]
public class StatusGP
{
	public bool A1Button;
	public bool A2Button;
	public bool A3Button;
	public bool B1Button;
	public bool B2Button;
	public bool B3Button;
	public bool C1Button;
	public bool C2Button;
	public bool C3Button;
}
