/*
 * On start, reads the saved Level number from PlayerPrefs and, for levels 6 through 15, shows the
 * second instruction sprite and retextures every truck material. Levels 6 to 10 get the green
 * truck texture and levels 11 to 15 the red one. Any other level leaves both the image and the
 * materials untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class Instruction : MonoBehaviour
{
    public Image InstructImage;

    public Sprite ins1;
    public Sprite ins2;

    public Texture GreenTruck;
    public Texture RedTruck;
    /// <summary>
    /// These materials are edited in place, so every renderer sharing one of them shows the new
    /// texture.
    /// </summary>
    public Material[] TruckMaterials;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a save with no Level stored matches
        // no branch.
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            InstructImage.sprite = ins2;

            // The loop bound comes from the array, so an empty array simply skips retexturing.
            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", GreenTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 7)
        {
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", GreenTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 8)
        {
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", GreenTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 9)
        {
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", GreenTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 10)
        {
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", GreenTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 11)
        {
            // Level 11 is where the truck texture switches from green to red; the sprite stays the
            // same as in levels 6 to 10.
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", RedTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 12)
        {
            InstructImage.sprite = ins2;
            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", RedTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 13)
        {
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", RedTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 14)
        {
            InstructImage.sprite = ins2;
            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", RedTruck);
            }
        }
        else if (PlayerPrefs.GetInt("Level") == 15)
        {
            // Level 15 is the last value handled; higher levels fall through and keep whatever
            // textures the materials already had.
            InstructImage.sprite = ins2;

            for (int i = 0; i < TruckMaterials.Length; i++)
            {
                TruckMaterials[i].SetTexture("_MainTex", RedTruck);
            }
        }
    }
}
