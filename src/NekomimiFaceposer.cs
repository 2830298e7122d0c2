using UnityEngine;

[System.Serializable]
public class NekomimiFaceposer : MonoBehaviour
{
	public SkinnedMeshRenderer MorpherModel;
	private SkinnedMeshRenderer skinnedMeshRenderer;
	public bool RandomFace;
	
	private float faceSpeed;
	private float MaximumBlend;
	private float MinimumBlend;
	private float blendtwo;
	private float blendthree;
	private bool plusyes;
	private bool minusyes;
	private float Operator;
	
	public bool RandomBlinking;
	private float BlinkingSpeed;
	private float blendOne;
	private bool startblink;
	private bool startblinkB;

	/// <summary>
	/// Default values apply until Ranme first runs.
	/// </summary>
	public NekomimiFaceposer()
	{
		faceSpeed = 1;
		MaximumBlend = 50;
		BlinkingSpeed = 10;
	}

	public virtual void Awake()
	{
		// MorpherModel must be assigned before Awake, or this throws.
		skinnedMeshRenderer = (SkinnedMeshRenderer)MorpherModel.GetComponent(typeof(SkinnedMeshRenderer));
	}

	public virtual void EyeBlinking()
	{
		startblink = true;
	}

	public virtual void Update()
	{
		if (RandomBlinking)
			BlinkNow();
		if (RandomFace)
			FaceRandomNow();
	}

	public virtual void BlinkNow()
	{
		if (startblink)
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blendOne);
			blendOne += BlinkingSpeed;
		}
		
		// Once the weight reaches 100 the blink reverses; with speed 10 from 0, ten frames close
		// and ten frames open the eye.
		if (!(blendOne < 100))
		{
			startblinkB = true;
			startblink = false;
		}
		
		if (startblinkB)
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blendOne);
			blendOne -= BlinkingSpeed;
		}
		
		// Both flags clear at or below zero and the eyelid is set open, so the blink idles until
		// EyeBlinking sets startblink again.
		if (!(blendOne > 0))
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blendOne);
			startblinkB = false;
			startblink = false;
		}
	}

	public virtual void Ranme()
	{
		faceSpeed = Random.Range(1f, 2f);
		MaximumBlend = Random.Range(30, 40);
		MinimumBlend = Random.Range(0, 20);
		
		Operator = Random.Range(1f, 2f);
		// An Operator of exactly 1.5 passes neither test, so the previous direction is kept.
		if (!(Operator <= 1.5f))
		{
			plusyes = true;
			minusyes = false;
		}
		
		if (!(Operator >= 1.5f))
		{
			plusyes = false;
			minusyes = true;
		}
	}

	public virtual void FaceRandomNow()
	{
		// Weights are applied before the step, so the values shown lag the clamps by one frame.
		skinnedMeshRenderer.SetBlendShapeWeight(16, blendtwo);
		skinnedMeshRenderer.SetBlendShapeWeight(21, blendtwo);
		skinnedMeshRenderer.SetBlendShapeWeight(8, blendthree);
		skinnedMeshRenderer.SetBlendShapeWeight(10, blendthree);
		skinnedMeshRenderer.SetBlendShapeWeight(17, blendthree);
		skinnedMeshRenderer.SetBlendShapeWeight(19, blendthree);
		
		if (plusyes)
		{
			blendtwo += faceSpeed;
			blendthree += faceSpeed;
		}
		
		if (minusyes)
		{
			blendtwo -= faceSpeed;
			blendthree -= faceSpeed;
		}
		
		// Mouth weight stays within the random MinimumBlend to MaximumBlend band, for example 10
		// to 35.
		if (!(blendtwo < MaximumBlend))
			blendtwo = MaximumBlend;
		
		if (!(blendtwo > MinimumBlend))
			blendtwo = MinimumBlend;
		
		// Eyebrow weight is held between 1 and 99 rather than 0 and 100.
		if (!(blendthree < 100))
			blendthree = 99;
		
		if (!(blendthree > 0))
			blendthree = 1;
	}

	public virtual void FaceTalking(float TalkingNow)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(16, TalkingNow);
		skinnedMeshRenderer.SetBlendShapeWeight(21, TalkingNow);
	}

	public virtual void ResetFace()
	{
		skinnedMeshRenderer.SetBlendShapeWeight(16, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(21, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(8, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(10, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(17, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(19, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(3, 0);
		skinnedMeshRenderer.SetBlendShapeWeight(18, 0);
	}

	public virtual void RightEyeBlink()
	{
		skinnedMeshRenderer.SetBlendShapeWeight(18, 100);
	}

	public virtual void sadeyebrow()
	{
		skinnedMeshRenderer.SetBlendShapeWeight(8, 100);
		skinnedMeshRenderer.SetBlendShapeWeight(10, 100);
		skinnedMeshRenderer.SetBlendShapeWeight(17, 100);
		skinnedMeshRenderer.SetBlendShapeWeight(19, 100);
	}

	public virtual void Main()
	{
		// Blinks start after one second and repeat every three; Ranme repicks the expression every
		// five.
		InvokeRepeating("EyeBlinking", 1, 3);
		InvokeRepeating("Ranme", 1, 5);
	}
}
