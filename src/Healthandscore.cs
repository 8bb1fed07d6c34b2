/*
 * Holds the score and the planet's health: each collision with an Enemy-tagged object costs 5
 * health and destroys that object, and bullet_mech raises the score.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class Healthandscore : MonoBehaviour
{   
    [HideInInspector]
    public float score;
    [HideInInspector]
    public float health = 100f;
    public GameObject player;
    public TextMeshProUGUI healthtext;
    
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so 20 enemy hits from 100 end the game by loading scene 3.
        if(health<=0){
            Destroy(this.gameObject);
            Destroy(player);
            Debug.Log("detroyer ran");
            SceneManager.LoadScene(3);
        }
    }
    void OnCollisionEnter2D(Collision2D collision){
        if(collision.gameObject.tag=="Enemy"){
            health -= 5;
    
            Destroy(collision.gameObject);
        }
        healthtext.text = "Planet Health : " + health.ToString() ;
        
    }
}
