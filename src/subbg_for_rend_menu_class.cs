/*
 * Before the options-menu backdrop closes in any scene other than main_menu, lifts the
 * all_but_opt_menu mouse lock and the single-object locks on the map, diary, inventory-help and
 * menu buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class subbg_for_rend_menu_class : MonoBehaviour
{
  private static Dictionary<string, int> ds = null;

  public void OnBeforeClosing()
  {
    // Only an object named BgOptionsMenu does anything here.
    switch(gameObject.name)
    {
      case "BgOptionsMenu":
      {
        if(ManagerGlobaLFunc.sceneCurName != "main_menu")
        {
          //Разблокировка объектов после закрытия меню опций 
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
            
          // The diary button is left alone in scenes whose name contains "hog".
          if(!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
          {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
          }
            
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
        }
        break;
      }
    }
  }
}
