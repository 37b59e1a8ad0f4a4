/*
 * Gives lazy, scene-persistent single-instance access to this component and reports the system
 * language as its enum name, such as "English".
 */
using UnityEngine;

public class AppMain : MonoBehaviour {
    private static AppMain instance;
    
    public static AppMain Instance{
        get{
            if(instance==null){
                instance = new GameObject("AppMain").AddComponent<AppMain>();
                // Keeps the created object alive across scene loads.
                DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }
    
    void Start () {
        
    }
    
    void Update () {
        
    }
    
            
    public string GetLanguage(){
        return Application.systemLanguage.ToString();
    }
}
