/*
 * Keeps itself alive across scene loads and, on each load, prepares cameras, culling masks and
 * menu layers. Awake marks this object, a text template and the particle objects as persistent,
 * initialises audio and makes sure the main camera has main_camera and blink_active_objs_class.
 * OnLevelWasLoaded rebuilds ManagerGlobaLFunc.ListCamerasMovingOnExitScene and gives listed
 * cameras without an Animator one, with a controller picked by projection and field of view. It
 * also moves the option objects between the Interface and MenuOpt layers. StartPlaying and
 * StopPlaying schedule and cancel per-channel end callbacks through Invoke, two coroutines fade
 * volume down before stopping a channel, and the game is saved on quit.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic; // For Dictionary
using System.Text.RegularExpressions;
using UnityEngine.SceneManagement;

public class sound_play_ctrl : MonoBehaviour
{

    public Font font_desc_inv;
    /// <summary>
    /// Objects in these three arrays are marked DontDestroyOnLoad in Awake, so they survive every
    /// scene change.
    /// </summary>
    public GameObject[] BufPfFlyParticleFlyInv;
    public GameObject[] BufPfFlyParticleDoubleFlyInv;
    public GameObject[] BufTargetFlyParticleFlyInv;

    /// <summary>
    /// Passed to ControlMouseEvents.InitControlMouse at the end of every scene load.
    /// </summary>
    public GameObject PLockTrigger;

	private ManagerGlobaLFunc PMClobalFunc;
    /// <summary>
    /// False until the first OnLevelWasLoaded, which uses it to call
    /// MainMenuGlobClass.InitMainMenuGlob once for the life of this object.
    /// </summary>
    private bool b_at_first_init;
    /// <summary>
    /// Controller for orthographic cameras; the three below serve perspective cameras with fields
    /// of view 60, 13.9 and 22.4 and are reloaded on every scene load.
    /// </summary>
    private RuntimeAnimatorController AnimCtrlRes;
    private RuntimeAnimatorController AnimCtrlResPersp_60;
    private RuntimeAnimatorController AnimCtrlResPersp_13_9;
    private RuntimeAnimatorController AnimCtrlResPersp_22_4;

    void Awake()
    {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
        
       
        DontDestroyOnLoad(gameObject);
        // Looked up by name among the objects loaded at this point and kept across loads like this
        // object.
        DontDestroyOnLoad(GameObject.Find("Text3dDescTemplate"));
        ManagerSound.InitSettingAudioSystem(gameObject);

        foreach (GameObject ob in BufPfFlyParticleFlyInv)
            DontDestroyOnLoad(ob);

        foreach (GameObject ob in BufPfFlyParticleDoubleFlyInv)
            DontDestroyOnLoad(ob);
        

        foreach (GameObject ob in BufTargetFlyParticleFlyInv)
            DontDestroyOnLoad(ob);

	
        //--- анимация сцен
        AnimCtrlRes = Resources.Load("Animations/Camera/Animations/Main Camera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
       
   
        UserDefinedClass.InitDictInvNameToImage();

        // Components are added only when missing, so a main camera that already has them gets no
        // duplicates.
        if (Camera.main.gameObject.GetComponent<main_camera>() == null)
            Camera.main.gameObject.AddComponent<main_camera>();

        if (Camera.main.gameObject.GetComponent<blink_active_objs_class>() == null)
            Camera.main.gameObject.AddComponent<blink_active_objs_class>();

    }

    void OnLevelWasLoaded()
    {

        Debug.Log("in OnLevelWasLoaded sound_play_ctrl");

        if (!b_at_first_init)
        {
            b_at_first_init = true;
            MainMenuGlobClass.InitMainMenuGlob();
        }

        // The list is created on first use and emptied on every load, so it holds only cameras of
        // the scene just loaded; main_camera.Start sends the opening trigger to each.
        if (ManagerGlobaLFunc.ListCamerasMovingOnExitScene == null)
            ManagerGlobaLFunc.ListCamerasMovingOnExitScene = new List<Camera>();
        
        ManagerGlobaLFunc.ListCamerasMovingOnExitScene.RemoveRange(0, ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Count);
              
        Animator Animator_forCamera;
        string cur_scene_name = SceneManager.GetActiveScene().name;
      
        // Directory.Exists checks the file system under Application.dataPath. If a folder named
        // after the scene exists, scene-specific controllers are loaded, otherwise shared ones.
        // Resources.Load paths start below the Resources folder, e.g. scene town gives
        // Animations/Camera/town/Animations_perspective_60/WaterCamera.
        string path_to_folder = Application.dataPath +"/_GAME/Resources/Animations/Camera/" + cur_scene_name + "/";

        if (System.IO.Directory.Exists(path_to_folder))
        {
            AnimCtrlResPersp_60 = Resources.Load("Animations/Camera/" + cur_scene_name + "/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                
            AnimCtrlResPersp_13_9 = Resources.Load("Animations/Camera/" + cur_scene_name + "/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

            AnimCtrlResPersp_22_4 = Resources.Load("Animations/Camera/" + cur_scene_name + "/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        }
        else
        {
            AnimCtrlResPersp_60 = Resources.Load("Animations/Camera/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
                
            AnimCtrlResPersp_13_9 = Resources.Load("Animations/Camera/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

            AnimCtrlResPersp_22_4 = Resources.Load("Animations/Camera/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        }

        // Cleared first so it is set only when this scene has an orthographic camera named
        // Add_MainCamera.
        ManagerGlobaLFunc.PAddMainCamera = null;

        // Camera.allCameras holds only enabled cameras, so disabled ones are neither listed nor
        // given a culling-mask change.
        foreach (Camera camera_ in Camera.allCameras)
        {
            // Only cameras with one of these names, plus the main camera, get an Animator and a
            // place in the list.
            if ((camera_.gameObject.name == "WaterCamera") || (camera_.gameObject.name == "Add_MainCamera") || (camera_.gameObject.name == "Add2_MainCamera") ||
                (camera_.gameObject.name == "SkyCamera") || (camera_.gameObject.name == "ParticleCamera") || (camera_.gameObject.name == "ParticleSceneCamera") ||
                (camera_.gameObject.name == "CharacterCamera") || camera_.Equals(Camera.main))
            {
                // Orthographic cameras share AnimCtrlRes. Perspective ones are told apart by field
                // of view, compared with Mathf.Approximately because values like 13.9 are not
                // exact as floats.
                if (camera_.orthographic) // Main Camera
                {

                    ManagerGlobaLFunc.InitCameraAspectRatioOnStart(camera_);

                    if (camera_.gameObject.name == "Add_MainCamera")
                        ManagerGlobaLFunc.PAddMainCamera = camera_;

                    Animator_forCamera = camera_.GetComponent<Animator>();
                   
                    // Components are added only to a camera with no Animator yet; one that already
                    // has an Animator keeps its controller and gets no main_camera or
                    // move_scene_camera here.
                    if (Animator_forCamera == null)
                    {
                     Animator_forCamera = camera_.gameObject.AddComponent<Animator>();
                     Animator_forCamera.runtimeAnimatorController = AnimCtrlRes;
                                              

                     if (camera_.Equals(Camera.main))
                     {
                         if (camera_.gameObject.GetComponent<main_camera>() == null)
                             camera_.gameObject.AddComponent<main_camera>();

                         if (camera_.gameObject.GetComponent<blink_active_objs_class>() == null)
                             camera_.gameObject.AddComponent<blink_active_objs_class>();

                     }
                     else
                     {
                         // Other orthographic cameras get move_scene_camera, whose handlers carry
                         // main_camera's method names and do nothing.
                         camera_.gameObject.AddComponent<move_scene_camera>();
                     }
                    
                    }
                   
                    
                }
                else if (Mathf.Approximately(camera_.fieldOfView, 60f))
                {
                    Animator_forCamera = camera_.GetComponent<Animator>();
                    if (Animator_forCamera == null)
                    {
                      Animator_forCamera = camera_.gameObject.AddComponent<Animator>();
                      Animator_forCamera.runtimeAnimatorController = AnimCtrlResPersp_60;
                    }
                    
                }
                else if (Mathf.Approximately(camera_.fieldOfView, 13.9f))
                {
                    Animator_forCamera = camera_.GetComponent<Animator>();
                    if (Animator_forCamera == null)
                    {
                     Animator_forCamera = camera_.gameObject.AddComponent<Animator>();
                     Animator_forCamera.runtimeAnimatorController = AnimCtrlResPersp_13_9;
                    }
                }
                else if (Mathf.Approximately(camera_.fieldOfView, 22.4f))
                {
                    Animator_forCamera = camera_.GetComponent<Animator>();
                    if (Animator_forCamera == null)
                    {
                     Animator_forCamera = camera_.gameObject.AddComponent<Animator>();
                     Animator_forCamera.runtimeAnimatorController = AnimCtrlResPersp_22_4;
                    }
                   
                }


                // A listed perspective camera with none of the three fields of view is still
                // added, without an Animator being created for it.
                ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Add(camera_);
            }
            
            // Runs for every enabled camera, not only listed ones. Masking the shift count with 31
            // keeps it in 0..31: layer 8 sets 1 << 8 = 256, and -1, which NameToLayer returns for
            // an unknown name, becomes 31.
            string addLayerName = UserDefinedClass.GetAddVisibleLayersForCameras(camera_);
            if (!string.IsNullOrEmpty(addLayerName))
                camera_.cullingMask |= 1 << (LayerMask.NameToLayer(addLayerName) & (sizeof(int) * 8 - 1));

        }

		// Clears these layers from the main camera's mask; the set below is then added, and the
		// two groups share no layer name.
		Camera.main.cullingMask &= ~(1 << (LayerMask.NameToLayer("MiniPlan") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Interface") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Diary") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Map") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("MenuOpt") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Particles") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Sky") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("RendTexture_camera") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Add_Main") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Character") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("AboveInterface") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Character2") & (sizeof(int) * 8 - 1)) |
			1 << (LayerMask.NameToLayer("Add2_Main") & (sizeof(int) * 8 - 1))
			);
        Camera.main.cullingMask |= 1 << (LayerMask.NameToLayer("Default") & (sizeof(int) * 8 - 1)) | // Buf_school
		1 << (LayerMask.NameToLayer("video_ms1") & (sizeof(int) * 8 - 1)) | // MainScene
		1 << (LayerMask.NameToLayer("video_ms2") & (sizeof(int) * 8 - 1)) | // MainScene
		1 << (LayerMask.NameToLayer("video_ms3") & (sizeof(int) * 8 - 1)) | // MainScene 
		1 << (LayerMask.NameToLayer("Ignore Raycast") & (sizeof(int) * 8 - 1)) ;

        ManagerMiniPlan.InitMiniPlansOnScenes();
        InventoryGlobFuncClass.InitDetailPlansOnScene();

        // The main menu puts the option objects on the Interface layer and hides the options
        // button. Every other scene puts them on MenuOpt, shows the button and offsets the menu by
        // (4, 0.5, 0).
        if (ManagerGlobaLFunc.sceneCurName == "main_menu")
		{
            // Saved state is loaded only when the main menu is reached from the scene named
            // persist.
            if (ManagerGlobaLFunc.scenePrevName == "persist")
            {
                PMClobalFunc.LoadGameState();
            }
           
            Camera.main.enabled = true;
            ManagerGlobaLFunc.PInterfaceCamera.enabled = true;
            ManagerGlobaLFunc.PMiniplanCamera.enabled = true;

			MainMenuGlobClass.CorrectionMenuPosV3 = Vector3.zero;
			
			foreach (GameObject ob in MainMenuGlobClass.ListOptions)
			{
				ob.layer = LayerMask.NameToLayer("Interface");

				if (ob.name == "Btn_opt_mm")
				{
					buttonfont_chang_img_behav Sp;
					Sp = ob.GetComponent<buttonfont_chang_img_behav>();
					Sp.SetInActive(false);

					ob.GetComponent<SpriteRenderer>().enabled = false; // скрыть спрайты кнопки опции
					((MeshRenderer)Sp.GetTitleTextObj().GetComponent("MeshRenderer")).enabled = false; // скрыть текст на кнопках
				}
			}
			MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer("Interface");
            MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer("Interface");
			MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer("Interface");

        }
        else
        {
			MainMenuGlobClass.CorrectionMenuPosV3 = new Vector3(4f, 0.5f, 0f);
			foreach (GameObject ob in MainMenuGlobClass.ListOptions)
			{
 
				ob.layer = LayerMask.NameToLayer("MenuOpt");

				if (ob.name == "Btn_opt_mm")
				{
					buttonfont_chang_img_behav Sp;
					Sp = ob.GetComponent<buttonfont_chang_img_behav>();
					Sp.SetInActive(true);
			
                    ob.GetComponent<SpriteRenderer>().enabled = true; // показать спрайты кнопки опции
					((MeshRenderer)Sp.GetTitleTextObj().GetComponent("MeshRenderer")).enabled = true; // показать текст на кнопках
				}
			}
			MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer("MenuOpt");
            MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer("MenuOpt");
            MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer("MenuOpt");

        }
        // Mouse control is set up last, after the cameras and layers for the scene are in place.
        ControlMouseEvents.InitControlMouse(PLockTrigger);
    }


    void Start()
    {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
    }

    private IEnumerator ProcessExitCurrentSceneAndLoadNext(string st_param)
    {
		// Polls once per frame until no miniplan is open, which GetOpenedMiniplanNumber reports as
		// -1.
		while (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
	   {
		yield return null;
	   }
	   // st_param holds three space-separated parts, e.g. "forest true false" calls
	   // ExitCurrentSceneAndLoadNext("forest", true, false). Boolean.Parse accepts true or false
	   // in any case and throws on anything else. Fewer than three parts throws
	   // IndexOutOfRangeException, and a scene name here cannot contain a space.
	   string[] bufstr = Regex.Split(st_param, " ");
	   PMClobalFunc.ExitCurrentSceneAndLoadNext(bufstr[0], Boolean.Parse(bufstr[1]), Boolean.Parse(bufstr[2]));
    }

    
    public void DelayedStartEffectEndOfMinigame(float speed_partic, Vector3 pos_v3)
    {
        StartCoroutine(DelayedStartEffectEndOfMinigameProcess(speed_partic, pos_v3));
    }

    private IEnumerator DelayedStartEffectEndOfMinigameProcess(float speed_partic, Vector3 pos_v3)
    {
     // Waits 0.05 s before the end-of-minigame text is shown at pos_v3.
     yield return new WaitForSeconds(0.05f);
     ManagerDialog.PText3dEndOfMgClass.StartShowEndOfMg(speed_partic, pos_v3);
     
    }


    //--- запуск проигрывания звука с таймерным вызовом callback
    public void StartPlaying(byte NumCh, float timeLength)
    {
        // Schedules the matching onEndPlayingCh method after timeLength seconds; channels other
        // than 0, 1 and 6 to 10 schedule nothing. Each call adds another pending Invoke, so two
        // calls for one channel queue two callbacks.
        switch (NumCh)
        {
            case 0:
                Invoke("onEndPlayingCh0", timeLength);
                break;
            case 1:
                // Channel 1 gets no callback while a next dialog tag is set.
                if (string.IsNullOrEmpty(ManagerDialog.NextDlgTagToOpen))
                    Invoke("onEndPlayingCh1", timeLength);
                break;
            case 6:
                Invoke("onEndPlayingCh6", timeLength);
                break;
            case 7:
                Invoke("onEndPlayingCh7", timeLength);
                break;
            case 8:
                Invoke("onEndPlayingCh8", timeLength);
                break;
            case 9:
                Invoke("onEndPlayingCh9", timeLength);
                break;
            case 10:
                Invoke("onEndPlayingCh10", timeLength);
                break;
        }
    }

    //--- прерывание проигрывания с вызовом(или без) callback
    public void StopPlaying(byte NumCh, bool b_enble_clb)
    {
        // CancelInvoke by name drops every pending call of that callback. Only channels 0 and 1
        // run their callback at once when b_enble_clb is true; for the others the flag is ignored.
        switch (NumCh)
        {
            case 0:
                CancelInvoke("onEndPlayingCh0");
                if (b_enble_clb)
                    onEndPlayingCh0();
                break;
            case 1:
                CancelInvoke("onEndPlayingCh1");
                if (b_enble_clb)
                    onEndPlayingCh1();
                break;
            case 6:
                CancelInvoke("onEndPlayingCh6");
                break;
            case 7:
                CancelInvoke("onEndPlayingCh7");
                break;
            case 8:
                CancelInvoke("onEndPlayingCh8");
                break;
            case 9:
                CancelInvoke("onEndPlayingCh9");
                break;
            case 10:
                CancelInvoke("onEndPlayingCh10");
                break;
        }
    }

    public void StopAllSoftStopping()
    {
        // Stops every coroutine on this component, not only the fades, so a running exit wait or
        // end-of-minigame delay is dropped too.
        StopAllCoroutines();
    }

    public void StartSoftStoppingBgMusic()
    {
        StartCoroutine(ProcessSoftStoppingBgMusic());
    }

    private IEnumerator ProcessSoftStoppingBgMusic()
    {
     while (true)
     {
         // Every 0.05 s the volume drops by 0.05; from 1.0 that takes about twenty steps, roughly
         // one second, before channel 0 is stopped. The volume stays at its last lowered value
         // after the stop.
         yield return new WaitForSeconds(0.05f);
         float vol = ManagerSound.GetVolumeBgMusic();
         if (vol > 0.05f)
         {
             vol -= 0.05f;
             ManagerSound.SetVolumeBgMusic(vol);
         }
         else
         {
          ManagerSound.StopSound(0);
          break;
         }
     }
    }

    public void StartSoftStoppingLoopSound(byte num_ch)
    {
        StartCoroutine(ProcessSoftStoppingSound(num_ch));
    }

    private IEnumerator ProcessSoftStoppingSound(byte num_ch)
    {
     while (true)
     {
         yield return new WaitForSeconds(0.05f);
         // Same fade on the loop-sound volume, which is read without a channel, so all of that
         // volume is lowered while only num_ch is stopped at the end.
         float vol = ManagerSound.GetVolumeLoopSounds();
         if (vol > 0.05f)
         {
             vol -= 0.05f;
             ManagerSound.SetVolumeLoopSounds(vol);
         }
         else
         {
          ManagerSound.StopSound(num_ch);
          break;
         }
     }
    }

 //--- callback когда заканчивается воспроизведение
    private void onEndPlayingCh0() // bg музыка
    {
        StopCoroutine(ProcessSoftStoppingBgMusic());
        ManagerSound.CallBackEndPlayingBgAudio();
    }

    private void onEndPlayingCh1()
    {
        // Only a null tag passes this test. A non-empty tag keeps StartPlaying from scheduling
        // this callback, while an empty tag is scheduled but fails the test, so the call below is
        // skipped.
        if (ManagerDialog.NextDlgTagToOpen == null)
          ManagerSound.MuteBgAndAllSoundsExceptDlg(false, 0f);
       
    }

    private void onEndPlayingCh6()
    {
    }

    private void onEndPlayingCh7()
    {
    }

    private void onEndPlayingCh8()
    {
    }

    private void onEndPlayingCh9()
    {
    }

    private void onEndPlayingCh10()
    {
    }

    void OnApplicationQuit()
    {
        try
        {
            // A NullReferenceException, e.g. when PMClobalFunc was never set, ends the quit
            // handler without saving; other exceptions are not caught.
            PMClobalFunc.saveGame();
        }
        catch (System.NullReferenceException)
        {
            return;
        }
    }  
      
}
