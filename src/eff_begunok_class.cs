/*
 * Animates a sprite that slides sideways across a title text and makes the text appear behind it
 * letter by letter. StartMoveBegunok sets the target position and starts the MoveBegunokProcess
 * coroutine. Each frame that coroutine moves the sprite and rebuilds the text from
 * ManagerDialog.BufTitleWithEffect, stopping at the first character that would stick out past the
 * sprite's right edge. The last five characters reached get colour tags. Once the whole text fits,
 * the disappear animation is triggered, and OnEndDisappear then shows the full text, hides the
 * sprite and allows a new run.
 */
using UnityEngine;
using System.Collections;

public class eff_begunok_class : MonoBehaviour {

	private float StartTime;
	/// <summary>
	/// Target local position: the start position shifted along X by moveDistance.
	/// </summary>
	private Vector3 distancePos_v3;

	private Animator spAnim;

	private int indexPrevChar;
	private TextMesh tMeshText;
	private string data_string;
	
	private float sizeXdiv2Begun;
	private SpriteRenderer spRend;

	/// <summary>
	/// Speed in units per second, because MoveTowards is given Time.deltaTime times this value.
	/// </summary>
	private float speed_move=0.9f; //начиная с 0.7 буквы не высвечиваются
	/// <summary>
	/// Set while the coroutine runs, so StartMoveBegunok ignores calls until OnEndDisappear clears
	/// it.
	/// </summary>
	private bool b_process_move_active;

	void Start () {
		// Make the game object and its transform child of this gameobject not to destroy
		DontDestroyOnLoad(gameObject);

		//установить ссылку на сам себя
		ManagerDialog.SetReferenceBegunokEffect(gameObject);

		//размер по половине по Х. Т. к. отсчет идет от середины
		spRend = gameObject.GetComponent<SpriteRenderer>();
		sizeXdiv2Begun = spRend.bounds.extents.x;

		spAnim = gameObject.GetComponent<Animator>();
		b_process_move_active=false;

		gameObject.SetActive(false);
	}


	public void StartMoveBegunok(float moveDistance)
	{
		if (!b_process_move_active){
			StartTime=Time.time;
			distancePos_v3=transform.localPosition;
			distancePos_v3.x+=moveDistance;

			// Reset so the colour trail starts again from the first character.
			indexPrevChar=-1;

			StopAllCoroutines();
			spRend.color=Color.white;
			StartCoroutine(MoveBegunokProcess());
		}
	} 


	IEnumerator MoveBegunokProcess() {
		bool f_start_disapp_begun=false;

		MeshRenderer spRendText = ManagerDialog.PTextStringEffectObj.GetComponent<MeshRenderer>();
		tMeshText = ManagerDialog.PTextStringEffectObj.GetComponent<TextMesh>();
		tMeshText.richText=true;

		b_process_move_active=true;

		while (true) {
			
			// MoveTowards never goes past distancePos_v3, so the sprite stops exactly at the
			// target.
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, distancePos_v3, Time.deltaTime * speed_move);

			data_string=string.Empty;

			string markUpEffTitleString=string.Empty;

			//накладка effects

			for(int i=0; i<ManagerDialog.BufTitleWithEffect.Length; i++)
			{
				data_string+=ManagerDialog.BufTitleWithEffect[i];
				//выделение тэгом 
				data_string="<b><i>"+data_string+"</i></b>";

				tMeshText.text=data_string;


				//выйти из цикла проявления букв (дальнейшее заполнение происходит чуть медленне) 
				if(spRendText.bounds.max.x>=transform.position.x+sizeXdiv2Begun)
				{
					// This holds only characters 0..i-1, so the character that crossed the
					// sprite's edge stays hidden this frame.
					markUpEffTitleString="<b><i>"+markUpEffTitleString+"</i></b>";
					tMeshText.text=markUpEffTitleString;
					break;
				}

				// Keeps the highest index reached in any frame, so the coloured trail never moves
				// backwards.
				if(indexPrevChar<i) indexPrevChar=i;
				
				// With indexPrevChar=7, characters 3 to 7 each get one of the five colours and
				// earlier ones stay plain.
				if(i==indexPrevChar-4)
				{
					markUpEffTitleString+="<color=#ffff80ff>"+ManagerDialog.BufTitleWithEffect[i].ToString()+"</color>";
				} else if(i==indexPrevChar-3)
				{
					markUpEffTitleString+="<color=#ffff00ff>"+ManagerDialog.BufTitleWithEffect[i].ToString()+"</color>";
				} else if(i==indexPrevChar-2)
				{
					markUpEffTitleString+="<color=#ffb400ff>"+ManagerDialog.BufTitleWithEffect[i].ToString()+"</color>";
				} else if(i==indexPrevChar-1)
				{
					markUpEffTitleString+="<color=#ff8c00ff>"+ManagerDialog.BufTitleWithEffect[i].ToString()+"</color>";
				} else if(i==indexPrevChar)
				{
					markUpEffTitleString+="<color=#ff6400ff>"+ManagerDialog.BufTitleWithEffect[i].ToString()+"</color>";
				} else
				{
					markUpEffTitleString+=ManagerDialog.BufTitleWithEffect[i];
				}


				// Reached only when no character crossed the edge, that is, when the whole text is
				// visible; the flag fires the trigger once.
				if(i==ManagerDialog.BufTitleWithEffect.Length-1 && !f_start_disapp_begun)
				{
					spAnim.SetTrigger("F_start_disappear");
					f_start_disapp_begun=true;
				}

			}
			yield return null;
		}

	}


	void OnEndDisappear()
	{
		//остановить корутину
		StopAllCoroutines();

		if(ManagerDialog.PTextStringEffectObj!=null)
		{
			// Shows the plain accumulated text without the colour tags.
			tMeshText.text=data_string;
		}

		//семейное дерево
		gameObject.transform.parent=null;

		// Deactivating also ends any coroutine still running on this object.
		gameObject.SetActive(false);

		b_process_move_active=false;

	}
}
