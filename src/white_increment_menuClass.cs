/*
 * Grows a white sprite from a sliver of height while fading it in and back out whenever the global
 * increase flag is set. It shares the frame counter and the deltas in MainMenuGlobClass with the
 * decrement sprite. Its coroutine advances the counter and computes the same triangular deltas,
 * which Update applies on the next frame. At counter 36 it shows the ListIncrease objects, hides
 * itself, clears the flag through OnScale3dOpened and then runs the same reset pass over
 * ListDecrease.
 */
using UnityEngine;
using System.Collections;

public class white_increment_menuClass : MonoBehaviour,I3dScaleInitParam {

private float initial_size_y;
private Vector3 initial_position;

void Awake() {
  MainMenuGlobClass.SetReferenceWhiteIncrement (gameObject);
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

  if (MainMenuGlobClass.F_3d_scale_Increase_active) {
    Vector3 pos = transform.position;

    // Frame 1 starts at the koef fraction (4/1296, about 0.003) and raises the sprite by half its
    // full height. Each later frame adds the current fraction and lowers the sprite by half the
    // height added.
    if (MainMenuGlobClass.counterFrames_3d_scale == 1) {
      localScale.y = MainMenuGlobClass.delta_scale3d_koef_y;
      transform.localScale = localScale;
      pos.y += initial_size_y / 2;
    } else {
      localScale = transform.localScale;
      localScale.y += MainMenuGlobClass.delta_scale3d_koef_y;
      pos.y -= MainMenuGlobClass.delta_scale3d_y / 2;

      Color col = GetComponent<SpriteRenderer>().color;
      // Alpha climbs 2.5/36 per frame up to frame 14 (about 0.97) and holds through frame 18. It
      // then falls from frame 19 to about 0.03 at frame 32 and stays there.
      if (MainMenuGlobClass.counterFrames_3d_scale <= 14.4f) {
        col.a = 2.5f * MainMenuGlobClass.counterFrames_3d_scale / 36f;
        GetComponent<SpriteRenderer> ().color = col;
      } else if( (18 < MainMenuGlobClass.counterFrames_3d_scale)
               &&(MainMenuGlobClass.counterFrames_3d_scale <= 32.4f)){
        col.a = 1f-(MainMenuGlobClass.counterFrames_3d_scale-18f) * 2.5f / 36f;
        GetComponent<SpriteRenderer>().color = col;
      }
    }

    transform.localScale = localScale;
    transform.position = pos;
  }
}

public IEnumerator IncCounterFrames3dScale(){

  // The only exit is the counter equalling exactly 36, so it must start below 36; the increase
  // flag does not stop this loop.
  while (true) {
    MainMenuGlobClass.counterFrames_3d_scale++;
    if (MainMenuGlobClass.counterFrames_3d_scale == 36) {

      // The collider is enabled only when the sprite renderer is enabled. An object whose renderer
      // exists but is disabled is hidden again.
      foreach(GameObject ObjL in MainMenuGlobClass.ListIncrease){
        ObjL.SetActive(true);
        ObjL.transform.parent = null;
        Collider2D Col = ObjL.GetComponent<Collider2D>();
        SpriteRenderer SpRend = ObjL.GetComponent<SpriteRenderer>();
        if(Col != null && SpRend!=null && SpRend.enabled) {
          Col.enabled = true;
        } else if(SpRend!=null && SpRend.enabled==false) {
          ObjL.SetActive (false);
        }
      }


      gameObject.SetActive (false);
      // The flag check fires OnScale3dOpened only if the increase flag is still set.
      if (MainMenuGlobClass.F_3d_scale_Increase_active) {
        MainMenuGlobClass.F_3d_scale_Increase_active = false;
        MainMenuGlobClass.OnScale3dOpened ();
      }

      // This repeats the decrement coroutine's finish, except that it leaves the menu camera and
      // the scene-specific mouse unlock untouched.
      MainMenuGlobClass.F_3d_scale_Decrease_active = false;
      ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);

      if (MainMenuGlobClass.ListDecrease.Count != 0) {
        foreach (GameObject Obj in MainMenuGlobClass.ListDecrease) {

          Obj.transform.parent = null;
          Collider2D Col = Obj.GetComponent<Collider2D> ();
          if (Col != null) {
            Col.enabled = false;
          }

          Component [] BufComp = Obj.GetComponents<MonoBehaviour>();
          foreach(Component CompObj in BufComp){

            if(string.Compare(CompObj.GetType().ToString(),"button_scale_behav")!=0
              && string.Compare(CompObj.GetType().ToString(),"button_chang_img_behav")!=0
            ) {
              ((I3dScaleInitParam)CompObj).SetInitialParameters(MainMenuGlobClass.CorrectionMenuPosV3);
              break;
            }
          }

          Obj.SetActive (false);
        }
        SetInitialParameters (MainMenuGlobClass.CorrectionMenuPosV3);
      }

      
      break;
    }

    // This is the same triangular delta as on the decrement side, so one run adds a total height
    // fraction close to 1.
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
