/*
 * Reveals the pieces of ManagerDialog.BufEndOfMgWithEffect on a 3D text one by one, fading each
 * new piece in through the alpha digits of a rich-text color tag. While it reveals, it moves the
 * shared moving-particle object toward a target. After the last piece it stops that particle, may
 * show the frame particle, and schedules EndWaitShow to start the close animations.
 * OnEndScaleClosing then hides the text after two frames and reports either
 * ManagerDialog.tagNameShowEndOfMg or the shown text to ManagerGlobaLFunc. StartShowEndOfMg relies
 * on Start having already cached the TextMesh and Animator.
 */
using UnityEngine;
using System.Collections;

public class Text3dEndOfMgClass : MonoBehaviour
{
	private string data_string;
		/// <summary>
		/// Unfinished color tag with no alpha digits; each use appends two hex alpha digits and a
		/// closing '&gt;' to make it complete.
		/// </summary>
		private readonly string c_color = "<color=#6DFF86";
	private TextMesh tMeshText;
	private float lastShowTime;
	private int curCountShowing;
	private float speed_move_particle;
	private Vector3 target_move_particle_pos;
	private Animator spAnim;
	
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		ManagerDialog.SetReferenceText3dEndOfMg(gameObject);
		tMeshText = gameObject.GetComponent<TextMesh>();
		gameObject.SetActive(false);
		spAnim = gameObject.GetComponent<Animator>();
	}
	
	public void StartShowEndOfMg(float speed_partic, Vector3 target_particle_pos)
	{
		// Piece 0 is written here at full opacity, but the coroutine's first frames redraw it
		// fading in, because they colour the piece at index curCountShowing - 1.
		curCountShowing = 1;
		data_string = "<b><i>" + ManagerDialog.BufEndOfMgWithEffect[0] + "</i></b>";
		tMeshText.text = data_string;
		// Stops an earlier reveal or delayed disable still running, so only one coroutine writes
		// the text; lastShowTime then restarts the per-piece timer.
		StopAllCoroutines();
		lastShowTime = Time.time;
		speed_move_particle = speed_partic;
		target_move_particle_pos = target_particle_pos;
		StartCoroutine(ShowEndOfMgProcess());
	}
	
	
	IEnumerator ShowEndOfMgProcess()
	{
		while (true)
		{
			// Once a full interval has passed, every piece counted so far is drawn fully opaque
			// and the timer restarts.
			if ((lastShowTime + ManagerDialog.timeShowNextLetter_exel) <= Time.time)
			{
				data_string = string.Empty;
				lastShowTime = Time.time;
				
				int a = 0;
				
				for ( ; a < curCountShowing; a++)
				{
					data_string += ManagerDialog.BufEndOfMgWithEffect[a];
				}


				// While pieces remain, index a (equal to the old count) is the next piece, and it
				// starts at alpha 00.
				if (curCountShowing < ManagerDialog.BufEndOfMgWithEffect.Length)
				{
					curCountShowing++;
					
					string col = c_color + "00>";
					
					data_string += col + ManagerDialog.BufEndOfMgWithEffect[a] + "</color>";
					data_string = "<b><i>" + data_string + "</i></b>";
					tMeshText.text = data_string;
				}
				else
				{
					// All pieces are shown. The break below also skips the particle move for this
					// frame.
					data_string = "<b><i>" + data_string + "</i></b>";
					tMeshText.text = data_string;
					// The finished text stays on screen for wait_show_time_exel seconds before
					// EndWaitShow closes it.
					Invoke("EndWaitShow", ManagerDialog.wait_show_time_exel);
					ManagerDialog.PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Stop();
					
					if (ManagerDialog.b_show_blink_stars_exel)
					{
						ManagerDialog.PParticleFrameEndOfMgObj.SetActive(true);
					}
					
					break;
				}
				
			}
			else
			{
				data_string = string.Empty;
				
				for (int a = 0; a < (curCountShowing - 1); a++)
				{
					data_string += ManagerDialog.BufEndOfMgWithEffect[a];
				}
				
				
				// Alpha grows with the fraction of the interval that has passed. With an interval
				// of 0.1 and 0.05 s elapsed, 0.5 * 255 truncates to 127, written "7f". This branch
				// runs only while less than one interval has passed, so the value stays below 255
				// and fits in two hex digits.
				string col = ((int)((Time.time - lastShowTime) / ManagerDialog.timeShowNextLetter_exel * 255)).ToString("x2");
				col = c_color + col + ">";
				
				data_string += col + ManagerDialog.BufEndOfMgWithEffect[curCountShowing - 1] + "</color>";
				data_string = "<b><i>" + data_string + "</i></b>";
				tMeshText.text = data_string;
			}
			
			// process move particle
			ManagerDialog.PParticleMoveEndOfMgObj.transform.position = Vector3.MoveTowards(ManagerDialog.PParticleMoveEndOfMgObj.transform.position, 
			                                                                               target_move_particle_pos, Time.deltaTime * speed_move_particle);
			
			
			// One step per frame; the particle move above advances by frame time times
			// speed_move_particle, so that speed is in units per second.
			yield return null;
		}
	}
	
	
	/// <summary>
	/// Runs once the complete text has been shown for the wait time. It hides the moving particle,
	/// stops the frame particle, and triggers the close animations on this text and on the frame
	/// object.
	/// </summary>
	private void EndWaitShow()
	{
		ManagerDialog.PParticleMoveEndOfMgObj.SetActive(false);
		ManagerDialog.PParticleFrameEndOfMgObj.GetComponent<ParticleSystem>().Stop();
		
		spAnim.SetTrigger("F_start_scale_close");
		ManagerDialog.PFrameEndOfMgObj.GetComponent<Animator>().SetTrigger("F_start_disappear");
	}
	
	/// <summary>
	/// Hands the teardown to a coroutine so it can wait frames before deactivating.
	/// </summary>
	private void OnEndScaleClosing()
	{
		StartCoroutine(DelayedDisabling());
	}
	
	IEnumerator DelayedDisabling()
	{
		// The renderer goes off at once so the text disappears now, while deactivation waits two
		// frames.
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		yield return null;
		yield return null;
		gameObject.SetActive(false);
		// Scale is reset to one so any scale left by the close animation does not carry over into
		// the next show.
		transform.localScale = Vector3.one;
		ManagerDialog.PParticleFrameEndOfMgObj.SetActive(false);
		
		// With no tag name set, the handler receives the displayed rich text, markup included.
		if (string.IsNullOrEmpty(ManagerDialog.tagNameShowEndOfMg))
		{
			ManagerGlobaLFunc.OnEndShowEndOfMgHandler(tMeshText.text);
		}
		else
		{
			ManagerGlobaLFunc.OnEndShowEndOfMgHandler(ManagerDialog.tagNameShowEndOfMg);
		}
	}
}
