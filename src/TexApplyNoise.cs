using UnityEngine;

[ExecuteInEditMode]
public class TexApplyNoise : MonoBehaviour {
	[SerializeField] float _scale = 20f;
	Texture3D _noise;

	void OnEnable()
	{
		Material mat = GetComponent<Renderer>().sharedMaterial;
		// A new texture is created on every enable and assigned to the shared material, which
		// affects every user of it. The one from the last enable is destroyed first.
		if (_noise != null)
			DestroyImmediate(_noise);
		_noise = Noise3DCreator.Create(16, _scale);
		mat.SetTexture("_Noise3D", _noise);
	}
}
