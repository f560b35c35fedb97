using UnityEngine;

[System.Serializable]
public class PlayerPrefsX : MonoBehaviour {
 
   /// <summary>
   /// Stores bools as ints 1 and 0 under the given key.
   /// </summary>
   public static void SetBool(string name, bool value) {
       PlayerPrefs.SetInt(name, value ? 1 : 0);
   }
   
   public static bool GetBool(string name) {
       // Any stored value other than 1, and a missing key, read as false.
       return PlayerPrefs.GetInt(name) == 1 ? true : false;
   }
   
   //can specify a default value in case bool is not yet set
   public static bool GetBool(string name, bool defaultValue) {
        return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue;
    }
}
