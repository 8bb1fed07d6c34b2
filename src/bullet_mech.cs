/*
 * Moves a bullet right each frame. On hitting an Enemy-tagged object, it destroys both objects,
 * adds one to the score on the wall's Healthandscore and shows that score.
 */
using UnityEngine;
using TMPro;

public class bullet_mech : MonoBehaviour
{

    public GameObject wall;

    private Healthandscore healthandscore;
    private TextMeshProUGUI scoretext;
    

    void Awake(){
        // Needs a scene object named "score" with a TextMeshProUGUI, or this line throws.
        scoretext = GameObject.Find("score").GetComponent<TextMeshProUGUI>();
    }

    void Start()
    {
        healthandscore = wall.GetComponent<Healthandscore>();
       
    

    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(5*Time.deltaTime,0,0);
    }
    void OnCollisionEnter2D(Collision2D col){
        if(col.gameObject.tag=="Enemy"){
            Destroy(col.gameObject);
            Destroy(this.gameObject);
            healthandscore.score+=1;
            scoretext.text = "Score : " + healthandscore.score.ToString();
            
        
        }
    }
        void OnApplicationQuit(){
        // Resets the shared score when the application quits.
        healthandscore.score = 0; 
    }
    
}
