/*
 * Copies each rendered frame to the destination through the inherited material using
 * Graphics.Blit.
 */
using UnityEngine;


[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Sepia Tone")]
public class SepiaToneEffect : ImageEffectBase {
	void OnRenderImage (RenderTexture source, RenderTexture destination){
		
		Graphics.Blit (source, destination, material);
	}
}
