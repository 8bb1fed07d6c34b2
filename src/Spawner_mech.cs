using UnityEngine;

public class Spawner_mech : MonoBehaviour
{
    Vector2 pos;
    Vector2 xspawn;
    public GameObject enemy;
    // Start is called before the first frame update
    void Start()
    {
        pos=new Vector2(11.22f,3.25f);
        xspawn=pos;
        // Spawns at x 6.22 in the top lane.
        xspawn.x -= 5f;
        // First enemy after 1 second, then one every 7 seconds.
        InvokeRepeating("spawnenemy",1f,7f);
    }
    void spawnenemy(){
        Instantiate(enemy, xspawn, transform.rotation); 
    }
}
