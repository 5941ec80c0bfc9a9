/*
 * Fits a splash sprite to the orthographic main camera, then steps through numbered logo sprites
 * loaded from Resources, restarting the show animation for each. When no next logo exists, it
 * loads the persistent scene with the main menu. OnEndShowLogo starts each step, and a click calls
 * it too after a short repeat guard.
 */
using UnityEngine;
using System.Collections; 

public class SplashScreen : MonoBehaviour{ 

    byte IndexSplash;
    Animator animctrl;
    float TimeMDownFireOnce;
    Sprite texture;
    bool F_loading_persist_scene;

    void Start() {

        Debug.Log("in Start width =" + Screen.width + " height = " + Screen.height);

        float eta;
        float itemWidth = GetComponent<Renderer>().bounds.size.x;
        float itemHeight= GetComponent<Renderer>().bounds.size.y;

        //frustrum height
        eta = Camera.main.orthographicSize;        

        Vector3 newScale = transform.localScale;
        // The view is 2 x orthographicSize high and aspect times that wide, so each axis scale is
        // multiplied by view size over current bounds size. Example: orthographicSize 5, aspect
        // 16/9 and a sprite 4 units wide give a view 17.78 wide and an x factor of 4.44.
        newScale.x = 2.0f * (Camera.main.aspect * eta / itemWidth) * transform.localScale.x;
        newScale.y = 2.0f * (eta / itemHeight) * transform.localScale.y;
        transform.localScale = newScale;

        BoxCollider2D coll2d = gameObject.GetComponent("BoxCollider2D") as BoxCollider2D;
        Debug.Log("in Start coll2d.size = " + coll2d.size);
        // The collider size is taken from the renderer bounds measured after the rescale above.
        coll2d.size = new Vector2(GetComponent<Renderer>().bounds.size.x, GetComponent<Renderer>().bounds.size.y);
        Debug.Log("in Start after coll2d.size = " + coll2d.size);

        // Number of the next logo resource; it starts at 2, so the first step loads logo2.
        IndexSplash = 2;
        animctrl = GetComponent<Animator>();
        animctrl.SetTrigger ( "F_start_show_logo" );

        // Starting the click guard at Start time ignores clicks in the first 0.09 seconds.
        TimeMDownFireOnce = Time.time;

        ManagerGlobaLFunc.FormSavePath();
    }

    void OnEndShowLogo() {
        StartCoroutine (AnalysChangeLogo());
    }

    IEnumerator AnalysChangeLogo (){

        // waiting next frame
        yield return new WaitForEndOfFrame(); 

        // checking if such new texture exists
        string path = "Images/SplashScreen/logo" + IndexSplash;
        // The path is logo plus the index, e.g. Images/SplashScreen/logo3 on the second step;
        // Resources.Load returns null when no such sprite exists, which ends the sequence.
        texture = Resources.Load(path, typeof (Sprite)) as Sprite;

        // if exists, getting bound to next texture file settings
        if (texture != null) {

            // setting new scale for Splash object
            Debug.Log("Texturewidth = " + texture.bounds.extents.x + " Textureheight = " + texture.bounds.extents.y);
            float widthObj = GetComponent<Renderer>().bounds.size.x;
            float heightObj = GetComponent<Renderer>().bounds.size.y;
            float orthoSize = Camera.main.orthographicSize;

            Vector3 scale = transform.localScale;

            scale.x = 2.0f * (Camera.main.aspect * orthoSize / widthObj) * transform.localScale.x;
            scale.y = 2.0f * (orthoSize / heightObj) * transform.localScale.y;
            transform.localScale = scale;
        
            // changing texture
            IndexSplash ++;
            // changing sprite
            gameObject.GetComponent<SpriteRenderer>().sprite = texture;

            // starting animation
            animctrl.SetTrigger ( "F_start_show_logo" );

            ((Renderer)gameObject.GetComponent<SpriteRenderer>()).enabled = false;
            // The renderer stays hidden for three frames after the sprite swap and animation
            // trigger, then is shown again.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();

            ((Renderer)gameObject.GetComponent<SpriteRenderer>()).enabled = true;

        } else {
            LoadMainMenuAfterSplash();            
        }
    }

    void OnMouseDown(){	// нажатие на сплеш эканет
		
		// A click counts only if more than 0.09 seconds have passed since the last accepted click
		// or since Start.
		if (TimeMDownFireOnce + 0.09 < Time.time){	// для устранения повтора клика
			
			Debug.Log("in OnMouseDown");
			
			OnEndShowLogo();
			
			TimeMDownFireOnce = Time.time;
		}
	}

    void LoadMainMenuAfterSplash() {
        Debug.Log("in LoadMainMenuAfterSplash");

        // The flag lets the persistent scene load only once, even if OnEndShowLogo runs again
        // after the last logo.
        if (F_loading_persist_scene == false) {
            F_loading_persist_scene = true;
            ManagerGlobaLFunc.LoadPersistScene("persist", "main_menu");
        }
    }
}
