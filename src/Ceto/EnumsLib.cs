/*
 * Shared declarations with no behaviour of their own: enums for fading, random movement, XML
 * content sections, hog modes and text slots, texture atlases, and flare and water shader types.
 * Small interfaces cover scaling, player profiles, cursor attaching and hog click reactions.
 * Delegate types cover pause, scene, tutorial, diary, hog, minigame, inventory and music
 * callbacks. Inside the Ceto namespace are ocean quality enums and contracts for time, projection,
 * refraction command buffers and wave spectra.
 */
using UnityEngine;

public enum FadeInOutStatus { In, Out, InOut, In_OutAfterCollision, InAfterCollision, OutAfterCollision, InOutAfterCollision };
/// <summary>
/// Same members in the same order as FadeInOutStatus, so both share underlying values and an int
/// cast between them keeps each member's meaning.
/// </summary>
public enum FadeInOutStatus_v1 { In, Out, InOut, In_OutAfterCollision, InAfterCollision, OutAfterCollision, InOutAfterCollision };
public enum RandomMoveCoordinates { None, XY, XZ, YZ,XYZ };
public enum RandomMoveCoordinates_v1 { None, XY, XZ, YZ,XYZ };
/// <summary>
/// Picks which XML content source is read: VideoClass reads intro_video subtitles, and the skip
/// button reads its label from interfaces, both through xml_processing.ReadTagFromXmlFile.
/// </summary>
public enum En_typeXml
{
	dialog, 
	diary, 
	messages, 
	intro_video, 
	inventory, 
	map, 
	hogs,
	minigame,
	minigame_help, 
	rejection, 
	scene_name,
	interfaces,
	shop, 
	notes,
	tutorial
};

public enum En_typeInterface{inventory, hog, minigame};

public enum EnHogType
{
	any,
	classic,
	long_classic,
	shadow
};
public enum EnHogTypeModify
{
	normal,
	cross_out,
	complex
};
/// <summary>
/// Twelve slots numbered from 0, with four rows per column in left, middle, right order, so
/// middle_top is 4 and right_bottom is 11.
/// </summary>
public enum EnHogTextPos
{
	left_top = 0,
	left_middle_up,
	left_middle_down,
	left_bottom,
	middle_top,
	middle_middle_up,
	middle_middle_down,
	middle_bottom,
	right_top,
	right_middle_up,
	right_middle_down,
	right_bottom
};
/// <summary>
/// The skip button casts b_share to int as its atlas number, so member order fixes the atlas index:
/// play 0, t_share 1, f_share 2, b_share 3.
/// </summary>
public enum MyTextures { play, t_share, f_share, b_share };
/// <summary>
/// Values are explicit and not in declaration order: Bloom is 1 and Flare is 2, so casts must rely
/// on the names, not the listing.
/// </summary>
public enum LensFlareTypes 
{  
	BloomAndFlare=0,
	Flare=2, 
	Bloom=1,    
}
public enum eWaterShaderType
{
	None = 0,
	WaterDiffuse,
	WaterHeightmap,
	WaterSimple
}
///-----------------------------
public interface I3dScaleInitParam
{
	void SetInitialParameters(Vector3 corrV3);
}
//--------------------------
public interface IPlayerProfileMove
{
	// выдает статус: активен ли профайл игрока
	bool GetSelectedPlayerState();
	
	// задает состояние (активно/неактивно) профайла игрока
	void SetSelectedPlayerState(bool state);
	
	string GetPlayerName();
}
//----------------------
public interface IMouseAttaching
{
	// присоединяет объект к курсору
	void AttachToCursor();
	
	// присоединяет объект к курсору с заданным смещением
	//----------------
	// v2_offset - смещение модели (вектор (x,y) ) с учетом знака
	void AttachToCursor(Vector2 v2_offset);
	
	// отсоединяет объект от курсору (текущая поза объекта сохраняется)
	//-----------------------------------
	// b_full_detach - полное отсоединение, если false - на 5 кадров 
	// "запрещает" вызов AttachToCursor() из других классов
	void DetachFromCursor(bool b_full_detach);

	// проверяет, присоединен ли объект к курсору
	bool IsAttachedToCursor();
	
	// возвращение в исходную позицию
	void ComeBackToInitPosition();
	
	// перемещение модели в другой слой отрисовки
	//--------------
	// layerName - имя слоя
	void ChangeLayerBeforeAttaching(string layerName);
}
//------------------
public delegate bool _TOnMouseClickHogItem(GameObject hogObj);
//----------------------------------------
public interface IHogClickReaction
{
	// срабатывает на нажатие (отпускание? - назначается в scr интерфейса хога)
	//---------
	// srcObj - источник клика
	bool HogClickObjReactionOnMouse(GameObject srcObj);
}
//-------------------------
public interface IHogClickGateReaction
{
	// срабатывает на нажатие (отпускание? - назначается в scr интерфейса хога)
	bool HogClickGateReactionOnMouse(GameObject srcObj,GameObject attachedObj);
}
//------------------
public delegate void _TPauseControlGamePlay(bool bpause);
public delegate void _TOnEndOpeningAndFadeOutScene();
public delegate void _TOnOpenMenuOptionsOnScene();
public delegate void _TOnClosedMenuOptionsOnScene();
public delegate string _TGetSceneAfterDouble();
public delegate void _TOnEndTakingAskDoubleMoney();
//---------------------------
public delegate void _TOnTutorialClosed(string btn_name);
public delegate void _TDialogPhrazeChanged(string old_phraze);
//----------------------------
public delegate void _TOnDiaryClosed();
//----------------------------------
public delegate void _TOnPressingBtnSkipHog();
public delegate void _TOnStartOpenHogGate(int num);
//------------------
public delegate void _TOnEndShowEndOfMg(string param);
public delegate void _TOnEndShowTitleEndMinigame(string param);
/// <summary>
/// Handlers return how a skipped minigame is filled; En_mg_skip_fill is declared with the font
/// enums in text_subtitle_class.cs.
/// </summary>
public delegate En_mg_skip_fill _TOnPressSkipMinigame(bool atStart);
public delegate void _TOnHelpMinigameClosed();
//---------------------
public delegate void _TIntefaceEndSwimming(En_typeInterface typeInterf);
//-----------------
public delegate void _TOnArriveToInventory(string name_inv);
public delegate bool _TTakenInvObjectDelegate(string param);
//-------------------
public delegate bool _THelpPressingDelegate();
//----------------------
public delegate int _TGetNextSpecialBgMusic(En_type_ending_bg type_end);
public interface ISaveScenes
{
	string GetStructSceneName();
}
//--------------

namespace Ceto
{
	public enum MESH_RESOLUTION
	{
		LOW,
		MEDIUM,
		HIGH,
		ULTRA,
		EXTREME
	}
	
	/// <summary>
	/// Each name pairs a grid size from 32 to 512 with CPU or GPU; the two largest sizes exist only
	/// as GPU members.
	/// </summary>
	public enum FOURIER_SIZE
	{
		LOW_32_CPU,
		LOW_32_GPU,
		MEDIUM_64_CPU,
		MEDIUM_64_GPU,
		HIGH_128_CPU,
		HIGH_128_GPU,
		ULTRA_256_GPU,
		EXTREME_512_GPU
	}
	
	public enum GRID_GROUPS
	{
		SINGLE,
		LOW,
		MEDIUM,
		HIGH,
		EXTREME
	}
	
	public enum DEPTH_MODE
	{
		USE_OCEAN_DEPTH_PASS,
		USE_DEPTH_BUFFER,
	}

	public interface IOceanTime
	{
		float Now{get;}
	}

	public interface IProjection
	{
		void UpdateProjection(Camera cam, CameraData data, bool projectSceneView);
		bool IsDouble{ get; }
	}

	public interface IRefractionCommand
	{
		REFRACTION_RESOLUTION Resolution{get; set;}
		UnityEngine.Rendering.CameraEvent Event{get; set;}
		UnityEngine.Rendering.CommandBuffer Create(Camera cam);
		void Remove(Camera cam);
		void RemoveAll();
		bool Matches(Camera cam);
	}

	/// <summary>
	/// A key is built from size, wind direction, spectrum type and grid count, and CreateSpectrum
	/// takes that key; grid sizes, choppyness and wave amplitudes come back as Vector4 values for a
	/// given grid count.
	/// </summary>
	public interface ICustomWaveSpectrum
	{
		bool MultiThreadTask{get;}
		WaveSpectrumConditionKey CreateKey(int size, float windDir, SPECTRUM_TYPE spectrumType, int numGrids);
		ISpectrum CreateSpectrum(WaveSpectrumConditionKey key);
		Vector4 GetGridSizes(int numGrids);
		Vector4 GetChoppyness(int numGrids);
		Vector4 GetWaveAmps(int numGrids);
	}

	public interface ISpectrum
	{
		float Spectrum(float kx, float ky);
	}
}
