/*
 * Scene script that leaves its scene at once on the first frame. It disables four shared cameras
 * held by the manager. It then asks the manager to exit and load the scene named in
 * sceneNameAfterPersist.
 */
using UnityEngine;

public class unload_persist_scene : sceneTemplateClass 
{

    ManagerGlobaLFunc PMClobalFunc;
    bool bExit;

    /////////////////////////////////////// Awake ///////////////////////////////////
    void Awake()
    {
        // Registration happens in Awake, before Start and before the first Update triggers the
        // exit.
        ManagerGlobaLFunc.RegisterSceneOnLoad(this);
    }

    /////////////////////////////////////// Start ///////////////////////////////////
    void Start ()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        bExit = false;
    }
    
	/////////////////////////////////////// Update ///////////////////////////////////
	void Update () 
    {
        // bExit is set before the exit call, so any further frames this object gets before the
        // scene goes away do nothing.
        if (!bExit)
        {
            ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
            ManagerGlobaLFunc.PMiniplanCamera.enabled = false;
            ManagerGlobaLFunc.PMapCamera.enabled = false;
            ManagerGlobaLFunc.PDiaryCamera.enabled = false;
            bExit = true;
            PMClobalFunc.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.sceneNameAfterPersist, true, false);
        }
	}

	/////////////////////////////////////// HelpHintPressing///////////////////////
	public override bool HelpHintPressing() 
	{
		return false;
	}

}
