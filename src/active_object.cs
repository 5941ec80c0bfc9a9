using UnityEngine;

public class active_object : MonoBehaviour, IMouseAttaching  {	// *** 180214 доработано ChangeLayerBeforeAttaching - по умолчанию на 24-м слое лежат инвент объекты

	/// <summary>
	/// Return speed in units per second; it is also reused as the z depth while dragging.
	/// </summary>
	private const float speed_back = 10.0f;		// скорость возврата объекта на место // с 5 на 10

	[HideInInspector]
	public bool b_not_active_blink;	// отменна возможность активности на объекте у пиктограмма

	private float TimeMDownFireOnce;

	private bool isAttached;		// прикреплен к курсору мыши
	private bool comeBack;			// идет возвращение на исходную позицию

	[HideInInspector]
	public Vector3 initial_position;					// исходная позиция объекта
	[HideInInspector]
	public Vector3 attached_offset_v3 = Vector3.zero;	// смещение объекта по отношению к курсору мыши
	float StartCallBackTime;
	Vector3 initial_position_up;
	int layer_before_attach;						// номер layer до присоединения к курсору (сохраняется чтобы потом его вернуть)

	BoxCollider2D coll2d;

	PolygonCollider2D polcoll2d;	// 12-07-2017 при таком коллайдере управление полностью поручается пользователю!!!

	void Start(){
		TimeMDownFireOnce = Time.time;
		coll2d = GetComponent<BoxCollider2D>();
		polcoll2d = gameObject.GetComponent<PolygonCollider2D>();
		// Gets a box collider only when neither a box nor a polygon collider exists; when both
		// exist, the polygon one is the one toggled.
		if (coll2d == null && polcoll2d == null){	// если pikinzone не имеет коллайдер, то коллайдер добавляется автоматически
			coll2d = gameObject.AddComponent<BoxCollider2D>();
		}
	}

	/// <summary>
	/// Overrides the layer to restore on detach, but AttachToCursor overwrites it again, so this
	/// only has effect when called after attaching.
	/// </summary>
	public void ChangeLayerBeforeAttaching(string layerName){	// 180214 по умолчанию лежит на 24-м слое, переназначается инвентарным объектом из pick in zone
		this.layer_before_attach = LayerMask.NameToLayer(layerName);
	}

	// этот метод прикрепляет объект к курсору мыши
	public void AttachToCursor (Vector2 v2_offset){		// прикрепление к курсору со смещением
		AttachToCursor();
		attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0.0f);
	}

	/// <summary>
	/// Any other attached object is first sent back to its place; calling this again on the already
	/// attached object does nothing.
	/// </summary>
	public void AttachToCursor (){
		// ДАЖЕ ЕСЛИ К КУРСОРУ УЖЕ ПРИКРЕПЛЕН КАКОЙ-ТО ОБЪЕКТ, НУЖНО ВЕРНУТЬ ПРИКРЕПЛЕННЫЙ ОБЪЕКТ!!!

		// нужно проверить, нет ли еще какого-то активного объекта, прикрепленного к курсору
		if (ManagerCursor.AttachedObjToCursor != null){

			if (ManagerCursor.AttachedObjToCursor.Equals(this.gameObject)){
				return;
			}

			IMouseAttaching iMouseAttachingTemp = ManagerCursor.AttachedObjToCursor.GetComponent(typeof(IMouseAttaching)) as IMouseAttaching;
			if (iMouseAttachingTemp != null){
				iMouseAttachingTemp.ComeBackToInitPosition();	// объект возвращается на исходную позицию по default-у
			}
		}

		attached_offset_v3 = Vector3.zero;

		// The position is saved before the collider is turned off; the return trip aims at it.
		initial_position = this.transform.position;	// сохраняетя изначальная позиция объекта

		// отключить triggerzona
		if (polcoll2d == null)	// коллайдер в виде прямоугольника
			coll2d.enabled = false;
		else	// коллайдер в виде полигональной маски
			polcoll2d.enabled = false;

		ManagerCursor.AttachedObjToCursor = this.gameObject;	// этот объект прикрепляется к курсору мыши

		layer_before_attach = this.gameObject.layer;	// сохраняется номер layer объекта, чтобы потом его вернуть
		this.gameObject.layer = LayerMask.NameToLayer("Interface");	// layer интерфейса, ибо объект должен быть поверх всех перекрывающих объектов
		
		isAttached = true;
		comeBack = false;
	}

	// этот метод отцепляет объект от курсора мыши - работает с задержкой
	public void DetachFromCursor (bool b_full_detach){
		// With false, the object stops following the cursor but keeps its collider off and its
		// Interface layer, and stays registered in ManagerCursor.
		isAttached = false;		// отцепляет в данный момент

		if (b_full_detach)
		{	// если при вызове false, то обуравнение layer для объекта не происходит
			if (polcoll2d == null)	// коллайдер в виде прямоугольника
				coll2d.enabled = true;
			else	// коллайдер в виде полигональной маски
				polcoll2d.enabled = true;

			this.gameObject.layer = layer_before_attach;	// сохранившийся layer
			ManagerCursor.AttachedObjToCursor = null;	// объект больше не прикреплен
		}
	}
	
	// возвращает статус прикрепленного объекта
	public bool IsAttachedToCursor (){
		return isAttached;
	}

	// вернуться на исходное положение
	public void ComeBackToInitPosition(){
		// Does nothing unless the object is currently attached.
		if (isAttached)	// a если это не так, запустится процесс из Update & comeBack
		{	// возврат на место идет по часам
			isAttached = false;		// отцепляет в данный момент
			comeBack = true;

			StartCallBackTime = Time.time;	// время начала CallBack
			
			initial_position_up = initial_position;
			// The z of the return target is the current z, so the move happens in the plane; the
			// saved z is set only on arrival.
			initial_position_up.z = this.transform.position.z;
			
			ManagerCursor.AttachedObjToCursor = null;	// курсор пуст
		}
	}

	void Update(){
		// если объект прикреплен к курсору или возвращается на свое место, то он перемещается к курсору мыши
		if (isAttached || comeBack)
		{
			if (isAttached)	// если объект прикреплен к курсору то кооординаты берутся от него
			{	// двигать объект в зависимости от координат мыши с учетом смещения
				Vector3 mousePosition = Input.mousePosition;	// координаты без учета камеры

				mousePosition = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mousePosition);

				// A fixed z puts the dragged object at a constant depth in front of the interface
				// camera.
				mousePosition.z = speed_back;	// возможное воздействие background сдесь

				this.transform.position = mousePosition + attached_offset_v3;
			}
			else if (comeBack)	// если объект возвращается на свое место, то координаты берутся с таймера
			{
				// The step is time since the last frame times speed, since the start time is reset
				// every frame; MoveTowards never overshoots, so the distance reaches exactly zero.
				float distCovered = (Time.time - StartCallBackTime) * speed_back;
				this.transform.position = Vector3.MoveTowards (this.transform.position, initial_position_up, distCovered);	// перемещение объекта
				StartCallBackTime = Time.time;

				if (Mathf.Approximately(Vector3.Magnitude(this.transform.position - initial_position_up), 0))
				{
					this.transform.position = initial_position;	// возврат на место
					comeBack = false;
				}
			}

			// Runs in the same frame the return finishes and restores the collider and the saved
			// layer.
			if (!isAttached && !comeBack)
			{
				// включить triggerzona посе того, как объект вернулся на место
				if (polcoll2d == null)	// коллайдер в виде прямоугольника
					coll2d.enabled = true;
				else	// коллайдер в виде полигональной маски
					polcoll2d.enabled = true;

				this.gameObject.layer = layer_before_attach;
				
				if (ManagerCursor.AttachedObjToCursor == this.gameObject)
					ManagerCursor.AttachedObjToCursor = null;	// очистка, если объект - от которого пришло сообщение
			}
		}
	}
}
