using UnityEngine;

public class spawner2 : MonoBehaviour
{

    Vector2 pos2;
    Vector2 xspawn2;
    public GameObject enemy2;
    // Start is called before the first frame update
    void Start()
    {
        pos2=new Vector2(11.21f,0.08f);
        xspawn2=pos2;
        // Spawns 5 units left of pos2, at x 6.21, in the middle lane.
        xspawn2.x -= 5f;
        
        // First enemy after 1 second, then one every 3 seconds.
        InvokeRepeating("spawner_2",1f,3f);
    }
    void spawner_2(){
        Instantiate(enemy2, xspawn2, transform.rotation); 
    }
}
