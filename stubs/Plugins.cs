// Stand-ins for the plug-ins and assets the game uses: the share sheet (SocialNetworks), the vehicle-physics camera
// classes (RCCCarCamera, RCCCarCameraConfig, RCCCamManager) and the standard-assets image effects.
using UnityEngine;

public static class SocialNetworks
{
    /// <summary>Logs what the phone's share sheet would share.</summary>
    public static void ShareURL(string title, string url) => Debug.Log("share " + title + " " + url);
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}

public class RCCCarCameraConfig : MonoBehaviour
{
}

public class RCCCamManager : MonoBehaviour
{
}

public class ImageEffectBase : MonoBehaviour
{
    Material effectMaterial;

    /// <summary>Made once per component, named after the effect.</summary>
    protected Material material => effectMaterial ??= new Material { name = GetType().Name };
}

public static class ImageEffects
{
    /// <summary>Hands the angle (in radians) and the centre and radius to the material, then blits through it.</summary>
    public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
    {
        material.SetFloat("_Angle", angle * (float)System.Math.PI / 180);
        material.SetVector("_Center", center);
        material.SetVector("_Radius", radius);
        Graphics.Blit(source, destination, material);
    }
}
