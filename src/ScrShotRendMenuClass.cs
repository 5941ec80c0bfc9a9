/*
 * Slides its object horizontally to a target x over 0.3 seconds and relays three end notifications
 * to ManagerRenderMenuClass. StartHorizBandMove records the start time and position and arms the
 * slide. Update then interpolates linearly, snaps to the target once time is up and reports the
 * end.
 */
using UnityEngine;

public class ScrShotRendMenuClass : MonoBehaviour
{	
    private const float def_move_time = 0.3f;
	
    private int curNumOfPart;
	
    private float StartTime = 0.0f;
	
    private bool b_opening_horiz_bands = false;
	
    private float targetXpos = 0.0f;

    private float startXpos = 0.0f;
	
	private Vector3 CurPos_v3 = Vector3.zero;
	
	//-----------------------------------------------------
    private void OnEndPartOfScaleOpen()
    {
        string[] names_p = this.gameObject.name.Split('_');
		
        int count_p = names_p.Length;
		
        // The part number is the last '_'-separated piece of the object name, so "band_3" gives 3;
        // a name not ending in an integer makes int.Parse throw.
        curNumOfPart = int.Parse(names_p[count_p - 1]);
		
        ManagerRenderMenuClass.CallOnEndPartOfScaleOpen(curNumOfPart);
    }
	
	//--------------------------------------------
	private void OnEndOfScaleOpen()
    {
        // Reports curNumOfPart, which only OnEndPartOfScaleOpen sets, so it is 0 unless that ran
        // first.
        ManagerRenderMenuClass.CallOnEndOfLastScaleOpen(curNumOfPart);
    }
	
	//--------------------------------------------
	private void OnEndScaleFullImage()
    {
        ManagerRenderMenuClass.CallOnEndCloseFullImage();
    }

    //--------------------------------------------
    public void StartHorizBandMove(float targXpos)
    {
		StartTime = Time.time;
		b_opening_horiz_bands = true;
        targetXpos = targXpos;
        CurPos_v3 = this.gameObject.transform.position;
        startXpos = CurPos_v3.x;
    }
	
	//--------------------------------------------
	void Update()
    {
        // Linear progress: 0.15 s after the start gives 0.5, putting x halfway between start and
        // target.
        float cur_delta = (Time.time - StartTime) / def_move_time;
		
        if (b_opening_horiz_bands)
        {
            if (cur_delta < 1.0f)
            {
                CurPos_v3.x = startXpos + (targetXpos - startXpos) * cur_delta;
				
                this.gameObject.transform.position = CurPos_v3;
				
            }
            else
            {
                CurPos_v3.x = targetXpos;
				
                this.gameObject.transform.position = CurPos_v3;
				
                // The flag is cleared, so this callback fires once per slide.
                b_opening_horiz_bands = false;
                ManagerRenderMenuClass.CallOnEndMoveHorizBand();
            }
        }
    }
}
