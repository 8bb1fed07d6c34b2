using UnityEngine;

public class spawner3 : MonoBehaviour
{
    Vector2 pos3;
    Vector2 xspawn3;
    public GameObject enemy3;
    // Start is called before the first frame update
    void Start()
    {
        pos3=new Vector2(11.22f,-3.03f);
        xspawn3=pos3;
        // Spawns 5 units left of pos3, at x 6.22, in the bottom lane.
        xspawn3.x -= 5f;
        
        // First enemy after 1 second, then one every 5 seconds.
        InvokeRepeating("spawner_3",1f,5f);
    }
    void spawner_3(){
        Instantiate(enemy3, xspawn3, transform.rotation); 
    }
}
