using UnityEngine;

[ExecuteInEditMode]
public class TexApplyNoise : MonoBehaviour {
	[SerializeField] float _scale = 20f;

	void OnEnable()
	{
		Material mat = GetComponent<Renderer>().sharedMaterial;
		// A new texture is created on every enable and assigned to the shared material, which
		// affects every user of it.
		mat.SetTexture("_Noise3D", Noise3DCreator.Create(16, _scale));
	}
}
