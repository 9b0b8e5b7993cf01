/*
 * Gives an enemy tractor a random body texture. The same texture is stored as textureoriginal on
 * the enemi_traktors of ezazellenseg, so the restore above 50 health uses it.
 */
using System;
[Serializable]
public class enemi_traktors_randomtexture : UnityEngine.MonoBehaviour
{
	public int veletlenszin;

	public UnityEngine.Texture[] textures;

	public UnityEngine.GameObject alaptest;

	public UnityEngine.GameObject ezazellenseg;

	public virtual void Awake()
	{
		// The integer Range excludes its maximum, so 4 textures give indices 0 to 3.
		this.veletlenszin = UnityEngine.Random.Range(0, this.textures.Length);
		((UnityEngine.Renderer)this.alaptest.GetComponent(typeof(UnityEngine.Renderer))).material.mainTexture = this.textures[this.veletlenszin];
		((enemi_traktors)this.ezazellenseg.GetComponent(typeof(enemi_traktors))).textureoriginal = this.textures[this.veletlenszin];
	}

}
