/*
 * Shrinks and fades a white sprite while the global decrease flag is set, then fades a black
 * sprite in over it. The coroutine advances the frame counter held in MainMenuGlobClass and
 * publishes per-frame height deltas there. Update reads the counter and the deltas on the next
 * frame to rescale, move and recolor. At counter 36 the coroutine clears the flag, unlocks the
 * mouse, resets and hides the queued objects, and stops.
 */
using UnityEngine;
using System.Collections;

public class white_decrement_menuClass : MonoBehaviour,I3dScaleInitParam {

private float initial_size_y;
private Vector3 initial_position;

void Awake() {
  // Registering in Awake sets the global reference before Start deactivates the object.
  MainMenuGlobClass.SetReferenceWhiteDecrement (gameObject);
}

void Start() {
  initial_size_y = GetComponent<Renderer>().bounds.size.y;
  initial_position = transform.position;
  DontDestroyOnLoad (gameObject);
  gameObject.SetActive (false);
}

public void SetInitialParameters(Vector3 CorrectV3){
  transform.position = CorrectV3 + initial_position;
  transform.localScale = Vector3.one;
}

void Update () {
  Vector3 localScale = Vector3.one;

  if (MainMenuGlobClass.F_3d_scale_Decrease_active) {
    Vector3 pos = transform.position;

    // Frame 1 resets the scale to one, which clears any scale left from an earlier run. Later
    // frames take off the published fraction and lower the position by half the height removed.
    if (MainMenuGlobClass.counterFrames_3d_scale == 1) {
      transform.localScale = localScale;
    } else {
      localScale = transform.localScale;
      localScale.y -= MainMenuGlobClass.delta_scale3d_koef_y;
      pos.y -= MainMenuGlobClass.delta_scale3d_y / 2;
    }

    Color col = GetComponent<SpriteRenderer>().color;
    // Frames 10 to 18 raise alpha from 1/12 to 0.75 (3*9/36). After frame 18 it falls about 0.0925
    // per frame, reaching about 0.01 at frame 26. Meanwhile the black sprite climbs 10/36 per
    // frame and is clamped to 1 from frame 22.
    if (MainMenuGlobClass.counterFrames_3d_scale > 9f) {
      if (MainMenuGlobClass.counterFrames_3d_scale <= 18f) {
        col.a = (3f * (MainMenuGlobClass.counterFrames_3d_scale-9) / 36f);
        GetComponent<SpriteRenderer>().color = col;
      } else {
        col.a = 0.75f - 3.33f * (MainMenuGlobClass.counterFrames_3d_scale-18f) / 36f;
        GetComponent<SpriteRenderer>().color = col;


        col.a = (10f * (MainMenuGlobClass.counterFrames_3d_scale-18) / 36f);
        if(col.a > 1f) {
          col.a = 1f;
        }
        MainMenuGlobClass.PObjblack_decrement.GetComponent<SpriteRenderer>().color = col;
      }
    }

    transform.localScale = localScale;
    transform.position = pos;
  }
}

public IEnumerator IncCounterFrames3dScale(){

  while (!MainMenuGlobClass.F_3d_scale_Increase_active) {

    MainMenuGlobClass.counterFrames_3d_scale++;

    if (MainMenuGlobClass.counterFrames_3d_scale == 36) {

      MainMenuGlobClass.F_3d_scale_Decrease_active = false;
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);

      // All cleanup, including resetting this sprite and hiding the menu camera, runs only when
      // ListDecrease has entries.
      if (MainMenuGlobClass.ListDecrease.Count != 0) {
        foreach(GameObject Obj in MainMenuGlobClass.ListDecrease){
      
          Obj.transform.parent = null;
          Collider2D Col = Obj.GetComponent<Collider2D>();
          if(Col != null) {
            Col.enabled = false;
          }

          Component [] BufComp = Obj.GetComponents<MonoBehaviour>();
          foreach(Component CompObj in BufComp){
        
            // The two button behaviours are skipped by type name. The first other MonoBehaviour
            // must implement I3dScaleInitParam, or the cast throws.
            if(string.Compare(CompObj.GetType().ToString(),"button_scale_behav")!=0
             && string.Compare(CompObj.GetType().ToString(),"button_chang_img_behav")!=0
               ) {
              ((I3dScaleInitParam)CompObj).SetInitialParameters(MainMenuGlobClass.CorrectionMenuPosV3);
              break;
            }
          }

          Obj.SetActive(false);
        }
        SetInitialParameters(MainMenuGlobClass.CorrectionMenuPosV3);
        ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(false);

        if(ManagerGlobaLFunc.sceneCurName != "main_menu"){
          ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
        }
      }

      break;
    }

    // The delta rises linearly to frame 17 and falls back toward zero by 36, so the fraction is
    // 4c/1296 for c below 18. For example, with initial_size_y 2, frame 9 gives delta 2/36 and
    // koef 1/36; over the whole run the fractions add up to about 1.
    if (MainMenuGlobClass.counterFrames_3d_scale < 18) {
      MainMenuGlobClass.delta_scale3d_y = 4f * MainMenuGlobClass.counterFrames_3d_scale / 36f * initial_size_y / 36;
    } else {
      MainMenuGlobClass.delta_scale3d_y = 4f * (36 - MainMenuGlobClass.counterFrames_3d_scale) / 36f * initial_size_y / 36;
    }
    MainMenuGlobClass.delta_scale3d_koef_y = MainMenuGlobClass.delta_scale3d_y / initial_size_y;
    yield return new WaitForEndOfFrame ();
  }
}


}
