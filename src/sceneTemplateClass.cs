/*
 * Abstract base for per-scene scripts. Subclasses must answer HelpHintPressing and may override
 * the virtual hooks, whose defaults do nothing or return a fixed value. OnMouseDown gives every
 * subclass a debounced click that sends an attached interface object back to its starting
 * position.
 */
using UnityEngine;
using System; // for nested types

//==============================================================
// Базовый класс для скриптов на сценах
//==============================================================
public abstract class sceneTemplateClass : MonoBehaviour
{
    protected float TimeMbtnDownFireOnce; // защита от двойного вызова OnMouseButton in GUI interface sceneTemplateClass

    //--- скрипт, прикрепляемый к объекту-триггеру HelpBtnObj
    public abstract bool HelpHintPressing();

    public virtual void onPressingBtnSkipHog()
    {
    }
    
    public virtual En_mg_skip_fill onPressSkipMinigame(bool atStart)
    {
       return En_mg_skip_fill.not_fill;
    }

    public virtual void IntefaceEndSwimming(En_typeInterface typeInterf)
    {
    }


    public virtual void DialogPhrazeChanged(string old_phraze)
    {
    }

    public virtual int GetNextSpecialBgMusic(En_type_ending_bg prevStopping)
    {
        return -1;
    }

    //--- для вызова при попадании в интерфейс
    public virtual void OnMouseDown() 
    { 
         // Presses within 0.07 s of the last accepted one are ignored. Example: after a press is
         // accepted at 10.00 s, one at 10.05 s is dropped and one at 10.08 s goes through. The
         // time is stored only when a press is accepted.
         if (TimeMbtnDownFireOnce + 0.07 < Time.time)
         {
            // hotControl is 0 when no IMGUI control holds the mouse, so a click that lands on GUI
            // does not release the attached object.
            if (GUIUtility.hotControl == 0)
            {
              IMouseAttaching ob = ManagerGlobaLFunc.GetScriptAttachedInterface();
			  if (ob != null)
					ob.ComeBackToInitPosition();
            }

            TimeMbtnDownFireOnce = Time.time;
         }
    }

    /// <summary>
    /// Defaults to the current scene's name.
    /// </summary>
    public virtual string GetSceneAfterDouble()
    {
            return ManagerGlobaLFunc.sceneCurName;
    }
    public virtual void OnEndShowTitleEndMinigame(string textTitle)
    {
     
    }

    public virtual void OnEndTakingAskDoubleMoney()
    {
     
    }

    public virtual void OnEndOpeningAndFadeOutScene()
    {
     
    }

    public virtual void OnEndShowEndOfMg(string param)
    {
     
    }

    public virtual void OnArriveToInventory(string name_inv)
    {
     
    }

    public virtual void OnHelpMinigameClosed()
    {
     
    }
    
    public virtual void OnOpenMenuOptionsOnScene()
    {
     
    }

    public virtual void OnClosedMenuOptionsOnScene()
    {
     
    }

    public virtual void OnStartOpenHogGate(int num)
    {

    }

    public virtual bool OnMouseClickHogItem(GameObject hogObj)
    {
     return true;
    }

    public virtual void OnTutorialClosed(string btn_name)
    {

    }

    public virtual void OnDiaryClosed()
    {

    }

    public virtual void PauseControlGamePlay(bool bpaused)
    {

    }
}
