using UnityEngine;

public class BGMUSIC : MonoBehaviour
{
    void Awake()
    {
        // Kept across scene loads so the music keeps playing between menus.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
