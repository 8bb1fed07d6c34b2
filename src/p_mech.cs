/*
 * Moves the player vertically from the Vertical axis and fires a bullet 0.6 units to its right on
 * each left click while unpaused. Escape toggles a pause menu by switching Time.timeScale between
 * 1 and 0.
 */
using UnityEngine;


public class p_mech : MonoBehaviour
{
    float y;
    public GameObject bullet ;
    
    public GameObject pausemenuUI;
    public bool ispaused ;
    private Vector2 bulletpos;

    

 
    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale keeps its value across scene loads, so a pause left at 0 is cleared here.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
       bulletpos = new Vector2(transform.position.x,transform.position.y);
       bulletpos.x += 0.6f ;
        y = Input.GetAxis("Vertical");
         // Scaled by deltaTime, so movement stops while the game is paused.
         transform.Translate(0, y*Time.deltaTime*5,  0);
         if(Input.GetMouseButtonDown(0) && !ispaused){
             Instantiate(bullet, bulletpos, transform.rotation);
         }
         
         if(Input.GetKeyDown(KeyCode.Escape)){
            if(ispaused){
                pausemenuUI.SetActive(false);
                Time.timeScale=1;
                ispaused=false;
            }
            else{
                pausemenuUI.SetActive(true);
                Time.timeScale = 0;
                ispaused = true;
                
            }
            
        
        
        
        
    }
    }
}
