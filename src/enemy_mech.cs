using UnityEngine;
using UnityEngine.SceneManagement;

public class enemy_mech : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Drifts left at 2 units per second toward the planet.
        transform.Translate(-2*Time.deltaTime,0,0);
    }
    void OnCollisionEnter2D(Collision2D col){
        // Touching the player ends the run by loading scene index 3.
        if(col.gameObject.tag=="Player"){
            Destroy(col.gameObject);
            Destroy(this.gameObject);
            SceneManager.LoadScene(3);
        

        }
    }
}
