/*
 * Creates the default save records for each saved scene and hands them to the global manager.
 * Awake caches the manager singleton and registers this component with it through
 * InitSettingSaveSystem. FormSetOfSavingScenes adds ten scene names to the save system. Each of
 * those names has a matching InitSaveStruct_ method. Each such method builds a fresh record whose
 * structName equals its scene name, fills it with starting values, and adds it to the current
 * player's list.
 */
using UnityEngine;
using System.Collections.Generic;

public class InitSaveSceneStruct : MonoBehaviour
{
    /// <summary>
    /// Manager singleton, cached in Awake; every public method below dereferences it, so none of
    /// them may run before Awake.
    /// </summary>
    ManagerGlobaLFunc PMClobalFunc;

    ///////////////////////////////  Awake  //////////////////////////////////
    void Awake()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // Instance must be fetched on the line above first, because this call and all later
        // methods go through the cached reference.
        PMClobalFunc.InitSettingSaveSystem(this);
    }
    //////////////////////// Form set of saving scenes /////////////////////////
    public void FormSetOfSavingScenes()
    {
        // These ten names match, one for one, the structName values assigned in the
        // InitSaveStruct_ methods below.
        PMClobalFunc.AddSceneToSaveSystem("throw_scene");
        PMClobalFunc.AddSceneToSaveSystem("main_menu");
        PMClobalFunc.AddSceneToSaveSystem("double");
        PMClobalFunc.AddSceneToSaveSystem("shop");
        PMClobalFunc.AddSceneToSaveSystem("scene01");
        PMClobalFunc.AddSceneToSaveSystem("scene11");
        PMClobalFunc.AddSceneToSaveSystem("scene12");
        PMClobalFunc.AddSceneToSaveSystem("scene13");
        PMClobalFunc.AddSceneToSaveSystem("scene14");
        PMClobalFunc.AddSceneToSaveSystem("scene15");
    }
    //////////////////////// Void throw_scene /////////////////////////
    public void InitSaveStruct_throw_scene()
    {
        StructThrowScenes tmps = new StructThrowScenes();
        tmps.structName = "throw_scene";
        tmps.sceneName = "video";
        tmps.musicVolume = 0.3f;
        tmps.soundVolume = 0.3f;
        tmps.ambientVolume = 0.3f;
        tmps.soundMuting = false;
        tmps.musicMuting = false;
        tmps.ambientMuting = false;
        // The saved fullScreen flag copies the display state at the moment the record is built, so
        // a new record starts in whatever mode the game is running in.
        if (Screen.fullScreen == false)
        {
            tmps.fullScreen = false;
        }
        else
        {
            tmps.fullScreen = true;
        }
        // Starting values for a new record: difficulty 0, level 1, all volumes 0.3 with nothing
        // muted.
        tmps.DifficultMode = 0;
        // Strings and lists start empty rather than null, so code reading a fresh record can take
        // their Length or Count without a null check.
        tmps.CDiaryNumPages = string.Empty;
        tmps.level = 1;
        tmps.ListInvObjSave = new List<InvObjSaveClass>();

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void double /////////////////////////
    public void InitSaveStruct_double()
    {
        StructSave_double tmps = new StructSave_double();

        tmps.structName = "double";
        // A new double record starts at step 1, counted as a win, with no result shown and no
        // money taken; its return scene defaults to main_menu.
        tmps.b_last_step_is_win = true;
        tmps.b_show_double_result = false;
        tmps.step = 1;
        tmps.returnSceneNameAfterDouble = "main_menu";
        tmps.lastGeneratedCardName = string.Empty;
        tmps.ListPrevCardsNameDouble = new List<string>();
        tmps.b_player_took_money = false;
        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void shop /////////////////////////
    public void InitSaveStruct_shop()
    {
        StructSave_shop tmps = new StructSave_shop();
        // Both shop lists start empty; nothing in this method sizes the bool arrays inside
        // ListShopCells.
        tmps.ListShopCells = new List<bool[]>();
        tmps.structName = "shop";
        tmps.ListLastBuyed = new List<int>();

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void main_menu /////////////////////////
    public void InitSaveStruct_main_menu()
    {
        StructSave_main_menu tmps = new StructSave_main_menu();

        // Only structName is set, so every other field of this record keeps its type's default
        // value; the same holds for the scene records below.
        tmps.structName = "main_menu";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 1 /////////////////////////
    public void InitSaveStruct_scene01()
    {
        StructSave_scene01 tmps = new StructSave_scene01();
        tmps.structName = "scene01";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 11 /////////////////////////
    public void InitSaveStruct_scene11()
    {
        StructSave_scene11 tmps = new StructSave_scene11();
        tmps.structName = "scene11";


        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 12 /////////////////////////
    public void InitSaveStruct_scene12()
    {
        StructSave_scene12 tmps = new StructSave_scene12();
        tmps.structName = "scene12";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 13 /////////////////////////
    public void InitSaveStruct_scene13()
    {
        StructSave_scene13 tmps = new StructSave_scene13();
        tmps.structName = "scene13";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 14 /////////////////////////
    public void InitSaveStruct_scene14()
    {
        StructSave_scene14 tmps = new StructSave_scene14();
        tmps.structName = "scene14";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

    //////////////////////// Void Scene 15 /////////////////////////
    public void InitSaveStruct_scene15()
    {
        StructSave_scene15 tmps = new StructSave_scene15();
        tmps.structName = "scene15";

        PMClobalFunc.AddSaveStructToCurPlayerList(tmps);
    }

}
