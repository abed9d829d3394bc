/*
 * Loads assets by path from Unity's Resources folders, logging a message when nothing of the
 * wanted type is found.
 */
using UnityEngine;

public class ResourceLoader : MonoBehaviour {
	
	public static Texture2D ReadImage(string FileName) 
	{
        Texture2D image = Resources.Load(FileName) as Texture2D;

        if (image == null){
            Debug.Log ("FileUtility:ReadImage:Error: '" + FileName + "' not found.");
			return null;
		}

		return image;
	}

	public static string ReadData(string FileName) 
	{
        TextAsset data = Resources.Load(FileName) as TextAsset;

        if (data == null){
            Debug.Log ("FileUtility:ReadData:Error: '" + FileName + "' not found.");
			// Unlike ReadImage, a miss returns this error text rather than null.
			return "Error: '" + FileName + "' not found.";
		}

        return data.text;
	}
}
