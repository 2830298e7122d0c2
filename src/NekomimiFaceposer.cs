/*
 * Animates blend-shape weights on a skinned mesh: a blink that ramps shape 3 up to 100 and back,
 * and a random drift of the mouth and eyebrow shapes. Awake caches the renderer that every setter
 * uses. Main, once called, arms a blink every 3 seconds and re-randomizes the drift every 5
 * seconds. Update steps each enabled animation once per frame.
 */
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
	private float mouthBlend;
	private float eyebrowBlend;
	private bool plusyes;
	private bool minusyes;
	private float Operator;
	
	public bool RandomBlinking;
	private float BlinkingSpeed;
	private float blinkBlend;
	private bool startblink;
	private bool startblinkB;

	public NekomimiFaceposer()
	{
		faceSpeed = 1;
		MaximumBlend = 50;
		BlinkingSpeed = 10;
	}

	public virtual void Awake()
	{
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

	/// <summary>
	/// With BlinkingSpeed 10 the weight rises 0, 10, …, 90. The frame it reaches 100 also writes
	/// 100 and starts falling, so one blink takes about 20 frames.
	/// </summary>
	public virtual void BlinkNow()
	{
		if (startblink)
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blinkBlend);
			blinkBlend += BlinkingSpeed;
		}
		
		if (!(blinkBlend < 100))
		{
			startblinkB = true;
			startblink = false;
		}
		
		if (startblinkB)
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blinkBlend);
			blinkBlend -= BlinkingSpeed;
		}
		
		// Both flags clear at or below zero and the eyelid is set open, so the blink idles until
		// EyeBlinking sets startblink again.
		if (!(blinkBlend > 0))
		{
			skinnedMeshRenderer.SetBlendShapeWeight(3, blinkBlend);
			startblinkB = false;
			startblink = false;
		}
	}

	public virtual void Ranme()
	{
		faceSpeed = Random.Range(1f, 2f);
		// The int overload excludes its upper bound, so the maximum is 30 to 39 and the minimum is
		// 0 to 19, which keeps the minimum below the maximum.
		MaximumBlend = Random.Range(30, 40);
		MinimumBlend = Random.Range(0, 20);
		
		Operator = Random.Range(1f, 2f);
		// Above 1.5 the face drifts up and below it drifts down. Exactly 1.5 keeps the last
		// direction. Before the first call neither flag is set, so nothing moves.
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
		// Weights are written before stepping, so the mesh shows the previous frame's values. The
		// eyebrows are kept within 1 to 99.
		skinnedMeshRenderer.SetBlendShapeWeight(16, mouthBlend);
		skinnedMeshRenderer.SetBlendShapeWeight(21, mouthBlend);
		skinnedMeshRenderer.SetBlendShapeWeight(8, eyebrowBlend);
		skinnedMeshRenderer.SetBlendShapeWeight(10, eyebrowBlend);
		skinnedMeshRenderer.SetBlendShapeWeight(17, eyebrowBlend);
		skinnedMeshRenderer.SetBlendShapeWeight(19, eyebrowBlend);
		
		if (plusyes)
		{
			mouthBlend += faceSpeed;
			eyebrowBlend += faceSpeed;
		}
		
		if (minusyes)
		{
			mouthBlend -= faceSpeed;
			eyebrowBlend -= faceSpeed;
		}
		
		if (!(mouthBlend < MaximumBlend))
			mouthBlend = MaximumBlend;
		
		if (!(mouthBlend > MinimumBlend))
			mouthBlend = MinimumBlend;
		
		if (!(eyebrowBlend < 100))
			eyebrowBlend = 99;
		
		if (!(eyebrowBlend > 0))
			eyebrowBlend = 1;
	}

	public virtual void FaceTalking(float TalkingNow)
	{
		skinnedMeshRenderer.SetBlendShapeWeight(16, TalkingNow);
		skinnedMeshRenderer.SetBlendShapeWeight(21, TalkingNow);
	}

	/// <summary>
	/// Only the weights change. blinkBlend and the drift values stay, so active animations rewrite
	/// their shapes on the next Update.
	/// </summary>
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
		InvokeRepeating("EyeBlinking", 1, 3);
		InvokeRepeating("Ranme", 1, 5);
	}
}
