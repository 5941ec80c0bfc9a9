/*
 * Plays MovieTexture clips in two ways: as a UI RawImage on a screen-space canvas bound to the
 * mini-plan camera, or as a textured plane lit by its own directional light in the mini-plan or
 * the main scene. Every start call builds a two-object entry under a key made from the movie name
 * and the current tick count. It stores that entry in one shared dictionary and hands the key back
 * as movie_pointer. The loop, stop and light calls look the entry up by that key, and the stop
 * calls stop the texture and destroy both objects. Either stop-all call empties the whole shared
 * dictionary, whichever start call filled it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public static class ManagerVideo{	// *** 181014 каждый объект гуй или 2d содержит в имени время

	/// <summary>
	/// Shared registry of running videos, keyed by movie_pointer and created by the first start
	/// call. Slot 0 holds the canvas (GUI) or the video plane (3D), and slot 1 holds the RawImage
	/// object (GUI) or the light (3D); every lookup below depends on that layout.
	/// </summary>
	private static Dictionary<string, GameObject[]> DictBufVideoObjs;

	public enum En_type_area_video{main_scene, mini_plan};	// тип области: мираж или главная сцена
	private static float light_intensity_default = 2.06f;	// интенсивность света по умолчанию
	private static Color lightColor_default = Color.white;	// цвет света по умолчанию

	/// <summary>
	/// Index 0, 1 or 2 of the main-scene layer given to the next main-scene video; its plane and
	/// its light share that layer, so each light reaches only its own plane.
	/// </summary>
	private static int layer_num = 0;
	/// <summary>
	/// Set by StartPlayFullSceneVideo and cleared by the next main-scene start, which then sizes
	/// the plane to the reference resolution instead of the movie size.
	/// </summary>
	private static System.Boolean b_OnFullSceneVideo = false;

    // запуск воприроизведения GUI видео
    public static bool StartPlayVideoGui(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, Vector2 pos_pix_correction,
	                                     bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video, out string movie_pointer){

		bool b = true;

		Vector3 pos_pix_Video = Vector2.zero;

		GameObject[] ObjsVideoBuff;	// буферизированные объект с видео
		
		GameObject CanvasVideoMP;						// канвас
		RectTransform rectTransformCanvas;
		Canvas CanvasComponent;
		UnityEngine.UI.CanvasScaler CanvasScalerComponent;
		UnityEngine.UI.GraphicRaycaster GraphicRaycasterComponent;
		
		GameObject GUIRawImageVideoGM;					// объект
		RectTransform rectTransformGUII;
		UnityEngine.UI.RawImage GUIRawImageVideo;
		AudioSource ASRawImageVideo;
		movie_ui_class mov_style_script;

        // 181014
        uint curdate_dt_time_temp;
        string pref_name_time_temp = string.Empty;
        movie_pointer = string.Empty;

		if (PMovieFile != null){	// правильно подлученное видео

            // Casting Ticks to uint keeps only its low 32 bits; two starts of the same movie
            // within one tick give equal keys, and the Add below then throws ArgumentException.
            curdate_dt_time_temp = (uint)System.DateTime.Now.Ticks;
            pref_name_time_temp = PMovieFile.name + "_" + curdate_dt_time_temp.ToString();

	        if (DictBufVideoObjs == null){
				DictBufVideoObjs = new Dictionary<string, GameObject[]>();
			}

			// Slot 0 gets the canvas and slot 1 the RawImage object; the GUI stop and loop calls
			// read the MovieTexture from slot 1.
			ObjsVideoBuff = new GameObject[2]{null, null};	// количество буферных объектов для видео

			// Only the mini_plan area builds objects here; for main_scene the call still returns
			// true and movie_pointer stays empty.
			if (enTypeArea == ManagerVideo.En_type_area_video.mini_plan){	// проигрывание видео в миниплане

				// видео : CANVAS
				CanvasVideoMP = new GameObject();
				CanvasVideoMP.name = "Canvas_video_mp__" + pref_name_time_temp;
				CanvasVideoMP.layer = LayerMask.NameToLayer("MiniPlan");			// layer мини-плана

				rectTransformCanvas = CanvasVideoMP.AddComponent<RectTransform>();	// RectTransform
				
				CanvasComponent = CanvasVideoMP.AddComponent<Canvas>();				// Canvas UI
				CanvasComponent.renderMode = RenderMode.ScreenSpaceCamera;
				
				CanvasScalerComponent = CanvasVideoMP.AddComponent<UnityEngine.UI.CanvasScaler>();	// CanvasScaler
				// ScaleWithScreenSize with matchWidthOrHeight 1 scales the UI by screen height
				// only, against the wide or normal reference resolution chosen below.
				CanvasScalerComponent.uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
				CanvasScalerComponent.scaleFactor = 1.0f;
				CanvasScalerComponent.referencePixelsPerUnit = 100.0f;
				CanvasScalerComponent.matchWidthOrHeight = 1.0f;
				if (ManagerGlobaLFunc.WideScreenMode){
					CanvasScalerComponent.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX_wide_shabl, UserDefinedClass.DEF_ResY);
				}else{
					CanvasScalerComponent.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX, UserDefinedClass.DEF_ResY);
				}
				
				GraphicRaycasterComponent = CanvasVideoMP.AddComponent<UnityEngine.UI.GraphicRaycaster>();	// GraphicRaycaster UI
				GraphicRaycasterComponent.ignoreReversedGraphics = true;
				
				// позиция камеры мираж а = позиция канваса по самой ближней плоскости
				pos_pix_Video = ManagerMiniPlan.CamMiniPlan.transform.position;	// позиция = позиция камеры мирпажа
				pos_pix_Video.z = 0;
				
				// ScreenSpaceCamera with the mini-plan camera makes the canvas render through that
				// camera rather than as a screen overlay.
				CanvasComponent.worldCamera = ManagerMiniPlan.CamMiniPlan;		// камера мираж а мини-плана

				ObjsVideoBuff[0] = CanvasVideoMP;
				
				// видео : CANVAS - RawImage
				GUIRawImageVideoGM = new GameObject();									// создание
				GUIRawImageVideoGM.name = "Gui_RawImage_mp__" + pref_name_time_temp;
				GUIRawImageVideoGM.layer = LayerMask.NameToLayer("MiniPlan");			// layer сцены
				
				rectTransformGUII = GUIRawImageVideoGM.AddComponent<RectTransform>();	// RectTransform
				
				rectTransformGUII.SetParent(rectTransformCanvas);
				
				GUIRawImageVideo = GUIRawImageVideoGM.AddComponent<UnityEngine.UI.RawImage>();	// компонент для rawimage
				
				// Projects the world point through the mini-plan camera and shifts it so the
				// screen centre is the origin, matching offsets of a child of the canvas centre.
				// Example: on a 1920x1080 screen a point landing at (1000, 600) becomes (40, 60);
				// a 320x240 movie then gets offsetMax (200, 180) and offsetMin (-120, -60), both
				// moved by pos_pix_correction.
				pos_pix_Video = ManagerMiniPlan.CamMiniPlan.WorldToScreenPoint(pos_world_Video);
				pos_pix_Video.x -= UnityEngine.Screen.width / 2;
				pos_pix_Video.y -= UnityEngine.Screen.height / 2;
				
				Vector2 PosGUI;
				
				PosGUI.x = pos_pix_Video.x + PMovieFile.width / 2;
				PosGUI.y = pos_pix_Video.y + PMovieFile.height / 2;
				PosGUI.x += pos_pix_correction.x;
				PosGUI.y += pos_pix_correction.y;
				
				rectTransformGUII.offsetMax = PosGUI;
				
				PosGUI.x = pos_pix_Video.x - PMovieFile.width / 2;
				PosGUI.y = pos_pix_Video.y - PMovieFile.height / 2;
				PosGUI.x += pos_pix_correction.x;
				PosGUI.y += pos_pix_correction.y;
				
				rectTransformGUII.offsetMin = PosGUI;
				
				GUIRawImageVideo.texture = PMovieFile;
				
				ASRawImageVideo = GUIRawImageVideoGM.AddComponent<AudioSource>();	// аудиосурс
				ASRawImageVideo.clip = PMovieFile.audioClip;

				ObjsVideoBuff[1] = GUIRawImageVideoGM;

                // The key becomes movie_pointer; the caller needs it for every later call on this
                // video.
                DictBufVideoObjs.Add(pref_name_time_temp, ObjsVideoBuff);	// занести в общий буффер
				
				movie_pointer = pref_name_time_temp;
				
				// Only with delete_after_end does the RawImage object get a movie_ui_class
				// carrying the callback object and duration; StopPlayVideoGui stops its coroutines
				// before destroying it.
				if (delete_after_end){	// нужен предметный сигнал через timer, что видео кончилось
					mov_style_script = GUIRawImageVideoGM.AddComponent<movie_ui_class>();
					mov_style_script.objCallBack = ObjForCallBack;
					mov_style_script.durat_time = duration_video;
					mov_style_script.b_use_gui_video = true;
				}

				PMovieFile.loop = loop;
				
				// Sound comes from a separate AudioSource holding the movie's audioClip, started
				// in the same frame as the texture.
				ASRawImageVideo.Play();
				PMovieFile.Play();
			}
		}else{
			// False only for a null movie, in which case no entry is created and movie_pointer
			// stays empty.
			b = false;
		}

		return b;
	}

	// метод зацикливания видео
	public static void SetLoopingPlayGui(string movie_pointer, bool loop){	
		
		// An empty pointer is skipped silently, but any other pointer must still be registered,
		// since the Dictionary indexer throws KeyNotFoundException for an unknown key.
		if (!string.IsNullOrEmpty(movie_pointer)){
			GameObject[] ObjsVideoBuff;
			ObjsVideoBuff = DictBufVideoObjs[movie_pointer];
			// Slot 1 must hold the RawImage, so only pointers from StartPlayVideoGui reach a
			// MovieTexture here.
			if (ObjsVideoBuff != null){
				((MovieTexture)ObjsVideoBuff[1].GetComponent<UnityEngine.UI.RawImage>().texture).loop = loop;
			}
		}
	}

	// остановка проигрывания видео
	public static void StopPlayVideoGui(string movie_pointer){
		if (!string.IsNullOrEmpty(movie_pointer)){
			GameObject[] ObjsVideoBuff;
			// As in SetLoopingPlayGui, the pointer must still be registered; the entry is removed
			// before its objects are destroyed.
			ObjsVideoBuff = DictBufVideoObjs[movie_pointer];
			if (ObjsVideoBuff != null){
				((MovieTexture)ObjsVideoBuff[1].GetComponent<UnityEngine.UI.RawImage>().texture).Stop();
				DictBufVideoObjs.Remove(movie_pointer);
				movie_ui_class mov_script;
				mov_script = ObjsVideoBuff[1].GetComponent<movie_ui_class>();
				if (mov_script != null){	// если есть компонент, то его останавливаем ранее срока
					mov_script.StopAllCoroutines();
				}				

				// Destroy takes effect at the end of the frame; the RawImage child is destroyed
				// first, then its canvas.
				MonoBehaviour.Destroy(ObjsVideoBuff[1]);
				MonoBehaviour.Destroy(ObjsVideoBuff[0]);
			}
		}
	}
	
	// остановка проигрывания всех видео
	public static void StopAllVideoGui(){

		GameObject[] ObjsVideoBuff;

		if (DictBufVideoObjs == null){
			return;
		}

		// The shared dictionary may also hold 3D entries, so slot 1 is checked for a RawImage and
		// otherwise slot 0 for a Renderer before the MovieTexture is stopped.
		foreach (KeyValuePair<string, GameObject[]> my_obj_buff in DictBufVideoObjs) {
			ObjsVideoBuff = my_obj_buff.Value;
			if (ObjsVideoBuff != null){
				UnityEngine.UI.RawImage raw_image_all = ObjsVideoBuff[1].GetComponent<UnityEngine.UI.RawImage>();
				if (raw_image_all != null){
					((MovieTexture)raw_image_all.texture).Stop();
				}else{
					Renderer renderer_all = ObjsVideoBuff[0].GetComponent<Renderer>();
					if (renderer_all != null){
						((MovieTexture)renderer_all.material.mainTexture).Stop();
					}
				}
				MonoBehaviour.Destroy(ObjsVideoBuff[1]);
				MonoBehaviour.Destroy(ObjsVideoBuff[0]);
			}
		}
		// Clearing happens after the loop because changing a Dictionary during foreach throws
		// InvalidOperationException.
		DictBufVideoObjs.Clear();
	}

	public static bool StartPlayFullSceneVideo(MovieTexture PMovieFile, bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video, float light_intensity, Color light_Color, out string movie_pointer){

		// Raising the flag first makes the main_scene branch of StartPlayVideo size the plane to
		// the wide reference resolution, with the plane placed at the world origin.
		b_OnFullSceneVideo = true;
		return StartPlayVideo(PMovieFile, ManagerVideo.En_type_area_video.main_scene, Vector3.zero, delete_after_end,	// не обойтись без позиций
		                      ObjForCallBack, loop, duration_video, light_intensity, light_Color, out movie_pointer);

	}

	// запуск воприроизведения видео
	public static bool StartPlayVideo(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, // позиция плоскости видео решающая
	                                  bool delete_after_end, GameObject ObjForCallBack, bool loop, float duration_video,
	                                  					 float light_intensity, Color light_Color, out string movie_pointer){

		bool b = true;

		GameObject Go_VideoPlaneObj, Go_object_light;

		Transform transformPlaneObj;		// компоненты объекта видео плоскости
		MeshCollider MeshСollEmb;
		float MeshObjScaleX, MeshObjScaleY;
		Vector3 SizeObject;
		Vector3 Scale_vector = Vector3.one;

		// 181014
		uint curdate_dt_time_temp;
        string pref_name_video = string.Empty;
		
		movie_pointer = string.Empty;

		if (PMovieFile != null){	// правильно подлученное видео

			curdate_dt_time_temp = (uint)System.DateTime.Now.Ticks;
	        pref_name_video = PMovieFile.name + "_" + curdate_dt_time_temp.ToString();

			if (DictBufVideoObjs == null){
				DictBufVideoObjs = new Dictionary<string, GameObject[]>();
			}

			if (enTypeArea == ManagerVideo.En_type_area_video.mini_plan){
				
				// создание объекта видео плоскости
				Go_VideoPlaneObj = GameObject.CreatePrimitive(PrimitiveType.Plane);	// примитив Plane
				Go_VideoPlaneObj.name = "VideoPlane_mp__" + pref_name_video;
				Go_VideoPlaneObj.layer = LayerMask.NameToLayer("MiniPlan");			// layer мини-плана
				// The tag carries the opened mini-plan number plus one, e.g. opened mini-plan 0
				// gives Tag_mp1; the light below gets the same tag.
				Go_VideoPlaneObj.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();			// тег мини-плана (после мира + 1)
				
				transformPlaneObj = Go_VideoPlaneObj.GetComponent<Transform>();		// ранжир объекта
				transformPlaneObj.position = pos_world_Video;
				transformPlaneObj.rotation = Quaternion.Euler(90.0f, 270.0f, 90.0f);
				
				MeshСollEmb = Go_VideoPlaneObj.GetComponent<MeshCollider>();		// параметры меша
				SizeObject = MeshСollEmb.bounds.size;
				// At 100 pixels per unit one movie pixel covers a hundredth of a unit: a 640x480
				// movie on bounds 10 by 10 gives scale 0.64 by 0.48.
				MeshObjScaleX = PMovieFile.width / (100.0f * SizeObject.x);	// 100 = pixel per unity
				MeshObjScaleY = PMovieFile.height / (100.0f * SizeObject.y);
				Scale_vector.x = MeshObjScaleX;
				Scale_vector.y = MeshObjScaleY;
				Scale_vector.z = Scale_vector.y;
				transformPlaneObj.localScale = Scale_vector;
				
				Go_VideoPlaneObj.GetComponent<Renderer>().material.mainTexture = PMovieFile;	// установка текстуры видео
				
				GameObject[] VideoboObjsBuff = new GameObject[2]{null, null};	// количество буферных объектов для видео

				VideoboObjsBuff[0] = Go_VideoPlaneObj;
				
				// создание объекта видео света
				Go_object_light = new GameObject();
				Go_object_light.name = "VideoLight_mp__" + pref_name_video;
				Go_object_light.layer = LayerMask.NameToLayer("MiniPlan");			// layer мини-плана
				Go_object_light.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
				Go_object_light.GetComponent<Transform>().position = pos_world_Video;
				Go_object_light.GetComponent<Transform>().rotation = Quaternion.Euler(40.0f, 303.0f, 0.0f);
				
				Light LightC = Go_object_light.AddComponent<Light>();	// компонент для видео света
				LightC.type = LightType.Directional;	// свет объекта  - Directional
				LightC.color = Color.white;				// цвет
				// Zero intensity falls back to light_intensity_default (2.06) and pure black falls
				// back to white, so passing 0 and Color.black selects both defaults; the white set
				// just above is always overwritten.
				if (light_intensity == 0){
					LightC.intensity = light_intensity_default;
				}else{
					LightC.intensity = light_intensity;
				}
				if (light_Color == Color.black){
					LightC.color = lightColor_default;
				}else{
					LightC.color = light_Color;
				}
				// The light affects only the MiniPlan layer, so it reaches mini-plan objects and
				// none on other layers.
				LightC.cullingMask = 1 << LayerMask.NameToLayer("MiniPlan");	// очищать mask

				VideoboObjsBuff[1] = Go_object_light;

				DictBufVideoObjs.Add(pref_name_video, VideoboObjsBuff);	// занести в общий буффер

				movie_pointer = pref_name_video;

				AudioSource Audio_MovieTexture = Go_VideoPlaneObj.AddComponent<AudioSource>();	// компонент для видео аудио выхода
				Audio_MovieTexture.clip = PMovieFile.audioClip;	// звук картинки movie filia
				// громкость звука воспроизведения файла фильма/анимации
				if (!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting){
					Audio_MovieTexture.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
				}else{
					Audio_MovieTexture.volume = 0.0f;
				}
				
				// для добавления в массив объектов миниплана
				ManagerMiniPlan.AddObjToListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), Go_VideoPlaneObj);
				
				if (delete_after_end){	// нужен предметный сигнал через timer, что видео кончилось
					movie_ui_class mov_style_script = Go_VideoPlaneObj.AddComponent<movie_ui_class>();
					mov_style_script.objCallBack = ObjForCallBack;
					mov_style_script.durat_time = duration_video;
					mov_style_script.b_use_gui_video = false;
				}
				
				PMovieFile.loop = loop;
				
				if (Audio_MovieTexture.clip != null){
					Audio_MovieTexture.Play();
				}
				PMovieFile.Play();
			}else if (enTypeArea == ManagerVideo.En_type_area_video.main_scene){	// проигрывание видео на основной сцене

				// создание объекта видео плоскости
				Go_VideoPlaneObj = GameObject.CreatePrimitive(PrimitiveType.Plane);	// примитив Plane
				Go_VideoPlaneObj.name = "VideoPlane_ms__" + pref_name_video;
				// The plane goes on video_ms1, video_ms2 or video_ms3 by layer_num, and the light
				// below culls to the same layer, so up to three main-scene videos keep separate
				// lighting.
				if (layer_num == 0){
					Go_VideoPlaneObj.layer = LayerMask.NameToLayer("video_ms1");
				}else if (layer_num == 1){
					Go_VideoPlaneObj.layer = LayerMask.NameToLayer("video_ms2");
				}else if (layer_num == 2){
					Go_VideoPlaneObj.layer = LayerMask.NameToLayer("video_ms3");
				}
				Go_VideoPlaneObj.tag = "Untagged";
				
				transformPlaneObj = Go_VideoPlaneObj.GetComponent<Transform>();		// ранжир объекта
				transformPlaneObj.position = pos_world_Video;
				transformPlaneObj.rotation = Quaternion.Euler(90.0f, 270.0f, 90.0f);
				
				MeshСollEmb = Go_VideoPlaneObj.GetComponent<MeshCollider>();		// параметры меша
				SizeObject = MeshСollEmb.bounds.size;
				// A full-scene start scales to the wide reference resolution instead of the movie
				// size and resets the flag, so only this one start is affected.
				if (b_OnFullSceneVideo){
					b_OnFullSceneVideo = false;
					MeshObjScaleX = UserDefinedClass.DEF_ResX_wide_shabl / (100.0f * SizeObject.x);	// 100 = pixel per unity
					MeshObjScaleY = UserDefinedClass.DEF_ResY / (100.0f * SizeObject.y);
					Scale_vector.x = MeshObjScaleX;
					Scale_vector.y = MeshObjScaleY;
					Scale_vector.z = Scale_vector.y;

				}else{
					MeshObjScaleX = PMovieFile.width / (100.0f * SizeObject.x);	// 100 = pixel per unity
					MeshObjScaleY = PMovieFile.height / (100.0f * SizeObject.y);
					Scale_vector.x = MeshObjScaleX;
					Scale_vector.y = MeshObjScaleY;
					Scale_vector.z = Scale_vector.y;
				}
				transformPlaneObj.localScale = Scale_vector;
				
				Go_VideoPlaneObj.GetComponent<Renderer>().material.mainTexture = PMovieFile;	// установка текстуры видео
				
				GameObject[] VideoboObjsBuff = new GameObject[2]{null, null};	// количество буферных объектов для видео
				VideoboObjsBuff[0] = Go_VideoPlaneObj;
				
				// создание объекта видео света
				Go_object_light = new GameObject();
				Go_object_light.name = "VideoLight_ms__" + pref_name_video;
				Go_object_light.layer = LayerMask.NameToLayer("Default");			// layer нет назначения
				Go_object_light.tag = "Untagged";
				Go_object_light.GetComponent<Transform>().position = pos_world_Video;
				Go_object_light.GetComponent<Transform>().rotation = Quaternion.Euler(40.0f, 303.0f, 0.0f);
				
				Light LightC = Go_object_light.AddComponent<Light>();	// компонент для видео света
				LightC.type = LightType.Directional;	// свет объекта  - Directional
				LightC.color = Color.white;				// цвет
				if (light_intensity == 0){
					LightC.intensity = light_intensity_default;
				}else{
					LightC.intensity = light_intensity;
				}
				if (light_Color == Color.black){
					LightC.color = lightColor_default;
				}else{
					LightC.color = light_Color;
				}
				if (layer_num == 0){
					LightC.cullingMask = 1 << LayerMask.NameToLayer("video_ms1");	// очищать mask
				}else if (layer_num == 1){
					LightC.cullingMask = 1 << LayerMask.NameToLayer("video_ms2");	// очищать mask
				}else if (layer_num == 2){
					LightC.cullingMask = 1 << LayerMask.NameToLayer("video_ms3");	// очищать mask
				}
				
				VideoboObjsBuff[1] = Go_object_light;
				
				DictBufVideoObjs.Add(pref_name_video, VideoboObjsBuff);	// занести в общий буффер
				
				movie_pointer = pref_name_video;
				
				AudioSource Audio_MovieTexture = Go_VideoPlaneObj.AddComponent<AudioSource>();	// компонент для видео аудио выхода
				Audio_MovieTexture.clip = PMovieFile.audioClip;	// звук картинки movie filia
				// громкость звука воспроизведения файла фильма/анимации
				if (ManagerGlobaLFunc.PStrCurThrowScenes != null && !ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting){
					Audio_MovieTexture.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
				}else{
					Audio_MovieTexture.volume = 0.0f;
				}
				
				if (delete_after_end){	// нужен предметный сигнал через timer, что видео кончилось
					movie_ui_class mov_style_script = Go_VideoPlaneObj.AddComponent<movie_ui_class>();
					mov_style_script.objCallBack = ObjForCallBack;
					mov_style_script.durat_time = duration_video;
					mov_style_script.b_use_gui_video = false;
				}
				
				PMovieFile.loop = loop;
				
				if (Audio_MovieTexture.clip != null){
					Audio_MovieTexture.Play();
				}
				PMovieFile.Play();
				
				// array layers video++
				layer_num++;
				// layer_num cycles 0, 1, 2, 0, so the fourth main-scene video gets video_ms1
				// again, like the first.
				layer_num %= 3;
			}

		}else{
			// False only for a null movie; no objects or entry are created.
			b = false;
		}
		
		return b;
	}
	
	// остановка проигрывания видео
	public static void StopPlayVideo(string movie_pointer){
		
		if (!string.IsNullOrEmpty(movie_pointer)){
			GameObject[] ObjsVideo;
			GameObject ObjsVideoBuff, Go_second;
			// Expects a pointer from StartPlayVideo, since slot 0 must carry a Renderer whose main
			// texture is the MovieTexture; an unregistered key makes the indexer throw.
			ObjsVideo = DictBufVideoObjs[movie_pointer];
			if (ObjsVideo != null){

				ObjsVideoBuff = ObjsVideo[0];
				((MovieTexture)ObjsVideoBuff.GetComponent<Renderer>().material.mainTexture).Stop();
				Shader temp_shader = ObjsVideoBuff.GetComponent<Renderer>().material.shader;	// шейдер объекта
				DictBufVideoObjs.Remove(movie_pointer);
				movie_ui_class mov_script;

				mov_script = ObjsVideoBuff.GetComponent<movie_ui_class>();
				if (mov_script != null){	// если есть компонент, то его останавливаем ранее срока
					mov_script.StopAllCoroutines();
				}				
				
				// Whenever a mini-plan is open, the plane is removed from that mini-plan's object
				// list, matching the add made when it started there.
				if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1){	// объект для миниплана
					ManagerMiniPlan.RemoveObjFromListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), ObjsVideoBuff);
				}

				MonoBehaviour.Destroy(ObjsVideoBuff);
				Go_second = ObjsVideo[1];
				MonoBehaviour.Destroy(Go_second);
			}
		}
	}

	// остановка всех проигрываний видео
	public static void StopAllVideo(){

		if (DictBufVideoObjs != null){
			foreach (KeyValuePair<string, GameObject[]> my_obj_buff in DictBufVideoObjs) {
				GameObject[] ObjsVideo;
				GameObject ObjsVideoBuff, Go_second;

				ObjsVideo = my_obj_buff.Value;
				if (ObjsVideo != null){
					ObjsVideoBuff = ObjsVideo[0];
					Go_second = ObjsVideo[1];
					// Mirrors StopAllVideoGui with the checks reversed: a Renderer on slot 0 marks
					// a 3D entry, otherwise a RawImage on slot 1 marks a GUI one.
					Renderer renderer_all = ObjsVideoBuff.GetComponent<Renderer>();
					if (renderer_all != null){
						((MovieTexture)renderer_all.material.mainTexture).Stop();
					}else{
						UnityEngine.UI.RawImage raw_image_all = Go_second.GetComponent<UnityEngine.UI.RawImage>();
						if (raw_image_all != null){
							((MovieTexture)raw_image_all.texture).Stop();
						}
					}
					
					MonoBehaviour.Destroy(ObjsVideoBuff);
					MonoBehaviour.Destroy(Go_second);
				}
			}
			// Cleared after the loop for the same reason as in StopAllVideoGui; this also drops
			// every GUI entry.
			DictBufVideoObjs.Clear();
		}
	}

	/// <summary>
	/// Sets the light in slot 1 of a StartPlayVideo entry with no default fallback, so 0 here
	/// switches its light off; the key must be registered.
	/// </summary>
	public static void SetIntensityLight(string movie_pointer, float light_intensity){
		GameObject[] ObjsVideo;
		GameObject ObjsVideoBuff;
		ObjsVideo = DictBufVideoObjs[movie_pointer];
		if (ObjsVideo != null){
			ObjsVideoBuff = ObjsVideo[1];
			Light LightC = ObjsVideoBuff.GetComponent<Light>();
			LightC.intensity = light_intensity;
		}
	}
}
