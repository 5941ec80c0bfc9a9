/*
 * Keeps texture atlases loaded through TPackManager across scene changes and hands them out by
 * numeric id. Awake registers this component with the global manager and marks its GameObject to
 * survive scene loads. It then runs OnLevelWasLoaded directly, and Unity invokes the same method
 * after each later scene load. Atlases for main_menu, video and shop are loaded only while that
 * scene is active and released on any other scene. The rest are fetched on every call.
 * getAtlasHandle is the read side: it maps a byte id to whichever field currently holds that
 * atlas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadResTexGuiClass : MonoBehaviour
{

    /// <summary>
    /// Manager singleton, cached in Awake.
    /// </summary>
    ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Each field holds a loaded atlas or null; getAtlasHandle returns these fields directly, so a
    /// caller can receive null whenever the matching atlas is not currently loaded.
    /// </summary>
    TPAtlas HAtlasMainMenuNonLang;
    TPAtlas HAtlasSkipVideo;
    TPAtlas HAtlasCloseMiniPlan;
    TPAtlas HAtlasCursorUpExitAnim;
    TPAtlas HAtlasCursorDownExitAnim;
    TPAtlas HAtlasCursorLeftExitAnim;
    TPAtlas HAtlasCursorRightExitAnim;
    TPAtlas HAtlasCursorGearAnim;
    TPAtlas HAtlasCursorTakeAnim;
    TPAtlas HAtlasBtnMenuInv;
    TPAtlas HAtlasBtnOptMMenu;
    TPAtlas HAtlasBtnDiaryInv;
    TPAtlas HAtlasBtnMapInv;
    TPAtlas HAtlasArrowLeftDiary;
    TPAtlas HAtlasArrowRightDiary;
    TPAtlas HAtlasCloseMap;
    TPAtlas HAtlasSkipHogInv;
    TPAtlas HAtlasSkipMgInv;
    TPAtlas HAtlasBtnEmptyMainScr;
    TPAtlas HAtlasBtnEmptyMsg;
    TPAtlas HAtlasBtnCloseOneMgMenu;
    TPAtlas HAtlasBtnOneMgMenuIdle;
    TPAtlas HAtlasBtnOneMgMenuGamed;
    TPAtlas HAtlasBtnCloseAskDouble;
    TPAtlas HAtlasBtnYes_NoAskDouble;
    TPAtlas HAtlasBtnRedBlackTakeDouble;
    TPAtlas HAtlasShopMenuPack;
    TPAtlas HAtlasShopScenePack;
    TPAtlas HAtlasShopRamkaSmall;
    ////////////////////////////////  Awake  ////////////////////////////////////
    void Awake()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.SetReferenceLoadResTexGuiClass(this);
        // Because the object survives scene changes, these fields keep their handles from the
        // previous scene, which is what lets the else branches below release atlases loaded
        // earlier.
        DontDestroyOnLoad(gameObject);

        // Running the same logic now gives the scene active at creation its atlases straight away,
        // before any later load event.
        OnLevelWasLoaded();
    }

    /////////////////////// OnLevelWasLoaded  ///////////////////////////////////
    void OnLevelWasLoaded()
    {
        // For main_menu, both menu atlases are loaded. For any other scene, each one is released
        // only if its field is non-null. Nulling the field before unload means a second non-menu
        // scene finds null and does not unload the same path again.
        if (SceneManager.GetActiveScene().name == "main_menu")
        {
            HAtlasBtnEmptyMainScr = TPackManager.getAtlas("Images/Menu/mm_btn_scr_empty_set");
            HAtlasBtnEmptyMsg = TPackManager.getAtlas("Images/Menu/msg_btn_set");
        }
        else
        {
            if (HAtlasBtnEmptyMainScr != null)
            {
                HAtlasBtnEmptyMainScr = null;
                TPackManager.unload("Images/Menu/mm_btn_scr_empty_set");
            }
            if (HAtlasBtnEmptyMsg != null)
            {
                HAtlasBtnEmptyMsg = null;
                TPackManager.unload("Images/Menu/msg_btn_set");
            }
        }


        // Same load-or-release pattern for the video scene's single atlas.
        if (SceneManager.GetActiveScene().name == "video")
        {
            HAtlasSkipVideo = TPackManager.getAtlas("Images/Menu/skip_video_set");
        }
        else
        {
            if (HAtlasSkipVideo != null)
            {
                HAtlasSkipVideo = null;
                TPackManager.unload("Images/Menu/skip_video_set");
            }
        }


        // Same pattern for the three shop atlases, each released independently, so a field that is
        // already null is simply skipped.
        if (SceneManager.GetActiveScene().name == "shop")
        {
            HAtlasShopMenuPack = TPackManager.getAtlas("Images/Shop/shop_menu_pack_set");
            HAtlasShopRamkaSmall = TPackManager.getAtlas("Images/Shop/shop_ramka_small_set");
            HAtlasShopScenePack = TPackManager.getAtlas("Images/Shop/shop_scene_pack_set");
        }
        else
        {
            if (HAtlasShopMenuPack != null)
            {
                HAtlasShopMenuPack = null;
                TPackManager.unload("Images/Shop/shop_menu_pack_set");
            }
            if (HAtlasShopRamkaSmall != null)
            {
                HAtlasShopRamkaSmall = null;
                TPackManager.unload("Images/Shop/shop_ramka_small_set");
            }
            if (HAtlasShopScenePack != null)
            {
                HAtlasShopScenePack = null;
                TPackManager.unload("Images/Shop/shop_scene_pack_set");
            }
        }

        // These atlases are requested again on every scene load, whatever the scene, and nothing
        // in this class unloads them.
        HAtlasMainMenuNonLang = TPackManager.getAtlas("Images/Menu/main_screen_nonlang_set");
        HAtlasCloseMiniPlan = TPackManager.getAtlas("Images/MiniPlan/mp_close_set");
        HAtlasCursorUpExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_up_anim_set");
        HAtlasCursorDownExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_down_anim_set");
        HAtlasCursorLeftExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_left_anim_set");
        HAtlasCursorRightExitAnim = TPackManager.getAtlas("Cursors/cursor_exit_right_anim_set");
        HAtlasCursorGearAnim = TPackManager.getAtlas("Cursors/cursor_gear_anim_set");
        HAtlasCursorTakeAnim = TPackManager.getAtlas("Cursors/cursor_take_anim_set");
        HAtlasBtnDiaryInv = TPackManager.getAtlas("Images/Interface/inv_diary_set");
        HAtlasBtnMenuInv = TPackManager.getAtlas("Images/Interface/inv_menu_set");
        HAtlasBtnMapInv = TPackManager.getAtlas("Images/Interface/inv_map_set");
        HAtlasSkipMgInv = TPackManager.getAtlas("Images/Interface/btn_skip_mg_set");
        HAtlasBtnOptMMenu = TPackManager.getAtlas("Images/Menu/opt_empty_mm_set");
        HAtlasArrowLeftDiary = TPackManager.getAtlas("Images/Diary/dr_arrow_left_set");
        HAtlasArrowRightDiary = TPackManager.getAtlas("Images/Diary/dr_arrow_right_set");
        HAtlasCloseMap = TPackManager.getAtlas("Images/Map/map_close_set");
        HAtlasBtnCloseOneMgMenu = TPackManager.getAtlas("Images/Scene12/RendMenu/close_onemg_level_mm_set");
        HAtlasBtnOneMgMenuIdle = TPackManager.getAtlas("Images/Scene12/RendMenu/Btn_level_onemg_mm_set");
        HAtlasBtnOneMgMenuGamed = TPackManager.getAtlas("Images/Scene12/RendMenu/Btn_gamed_level_onemg_mm_set");
        HAtlasBtnCloseAskDouble = TPackManager.getAtlas("Images/Double/AskDouble/close_ask_double_set");
        HAtlasBtnYes_NoAskDouble = TPackManager.getAtlas("Images/Double/AskDouble/yes_no_ask_double_set");
        HAtlasBtnRedBlackTakeDouble = TPackManager.getAtlas("Images/Double/take_double_set");
    }

    /////////////////////////// Start  ////////////////////////////////////////
    void Start()
    {
        // Start runs after Awake, so the atlas fields from the direct OnLevelWasLoaded call are
        // already set when the cursors are loaded.
        ManagerCursor.LoadCursors();
    }

    /////////////////////////// getAtlasHandle  ////////////////////////////////////////
    public TPAtlas getAtlasHandle(byte numAtl)
    {
        // Ids 0, 2, 20, 21 and anything above 32 return null. Scene-bound ids return null outside
        // their scene: getAtlasHandle(30) returns the shop_menu_pack_set atlas while shop is
        // active. After leaving shop the field was set to null, so the same call returns null.
        switch (numAtl)
        {
            case 0:
                return null;

            case 1:
                return HAtlasMainMenuNonLang;

            case 2:
                return null;

            case 3:
                // Non-null only while the video scene is active.
                return HAtlasSkipVideo;

            case 4:
                return HAtlasCloseMiniPlan;

            case 5:
                // Cursor ids are not contiguous: 5 is the up exit cursor, 6 and 7 gear and take,
                // and 17 to 19 the down, left and right exit cursors.
                return HAtlasCursorUpExitAnim;

            case 6:
                return HAtlasCursorGearAnim;

            case 7:
                return HAtlasCursorTakeAnim;

            case 8:
                return HAtlasBtnMenuInv;

            case 9:
                return HAtlasBtnOptMMenu;

            case 10:
                return HAtlasBtnDiaryInv;

            case 11:
                return HAtlasArrowLeftDiary;

            case 12:
                return HAtlasArrowRightDiary;

            case 13:
                return HAtlasBtnMapInv;

            case 14:
                return HAtlasCloseMap;

            case 15:
                return HAtlasSkipHogInv;

            case 16:
                return HAtlasSkipMgInv;

            case 17:
                return HAtlasCursorDownExitAnim;

            case 18:
                return HAtlasCursorLeftExitAnim;

            case 19:
                return HAtlasCursorRightExitAnim;

            case 20:
                return null;

            case 21:
                return null;

            case 22:
                // Ids 22 and 23 are non-null only while main_menu is active.
                return HAtlasBtnEmptyMainScr;

            case 23:
                return HAtlasBtnEmptyMsg;

            case 24:
                return HAtlasBtnCloseOneMgMenu;

            case 25:
                return HAtlasBtnOneMgMenuIdle;

            case 26:
                return HAtlasBtnOneMgMenuGamed;

            case 27:
                return HAtlasBtnCloseAskDouble;

            case 28:
                return HAtlasBtnYes_NoAskDouble;

            case 29:
                return HAtlasBtnRedBlackTakeDouble;

            case 30:
                // Ids 30 to 32 are non-null only while shop is active.
                return HAtlasShopMenuPack;

            case 31:
                return HAtlasShopRamkaSmall;

            case 32:
                return HAtlasShopScenePack;

            default:
                return null;
        }
    }

}
