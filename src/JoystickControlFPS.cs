/*
 * Turns pointer presses and drags on a UI element into a direction vector held in a static
 * property, and each frame copies that vector into objectTrans.control. Pointer down and drag
 * recompute the direction from the pointer's offset to this object's position. They can snap it to
 * eight or four directions and restrict it to one axis. Pointer up and end of drag reset it to
 * zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoystickControlFPS : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
	enum AxisOption
	{
		HorizontalAndVertical,
		Horizontal,
		Vertical
	} // Options for which axes to use

	enum ControlMode
	{
		AnalogStick,
		DirectionalPad
	}

	enum ProjectMode
	{
		Project3D,
		Project2D
	} // Which plane does the joystick project on ?

	[SerializeField]
	private AxisOption axes = AxisOption.HorizontalAndVertical;
	[SerializeField]
	private ControlMode mode = ControlMode.AnalogStick;
	[SerializeField]
	private ProjectMode project = ProjectMode.Project3D;

	/// <summary>
	/// Static, so every instance shares one value and the latest pointer event from any joystick
	/// wins.
	/// </summary>
	public static Vector3 direction { get; private set; }

	public  RCC_ProtectCameraFromWallClip objectTrans;

	private void Awake()
	{
		direction = Vector3.zero;
	}


	// Snap the touch vector according to the mode
	private Vector2 Round(Vector2 val)
	{
		var absX = Mathf.Abs(val.x);
		var absY = Mathf.Abs(val.y);
		// Diagonal when both parts are at least 0.5: a normalized (0.6, 0.8) becomes (1, 1), whose
		// length is about 1.41, not 1.
		if (absX >= 0.5f && absY >= 0.5f)
		{
			val.x = Mathf.Sign(val.x);
			val.y = Mathf.Sign(val.y);
			return val;
		}

		// Otherwise the larger part wins: (0.95, 0.31) becomes (1, 0).
		if (absX > absY)
		{
			val.x = Mathf.Sign(val.x);
			val.y = 0f;
		}
		else
		{
			val.x = 0f;
			val.y = Mathf.Sign(val.y);
		}
		return val;

	}

	private void UpdateDirection(Vector2 position)
	{
		// The event's pointer position minus the joystick's transform position, normalized to
		// length 1.
		Vector2 dir = new Vector2(position.x - transform.position.x,
			position.y - transform.position.y).normalized;
		if (mode == ControlMode.DirectionalPad)
			dir = Round(dir);
		// Mathf.Sign returns 1 for zero, so a single-axis mode gives a full ±1 even when that part
		// of dir is 0.
		if (axes == AxisOption.Horizontal)
			dir = new Vector2(Mathf.Sign(dir.x), 0);
		else if (axes == AxisOption.Vertical)
			dir = new Vector2(0, Mathf.Sign(dir.y));
		if (project == ProjectMode.Project3D)
			direction = new Vector3(dir.x, 0, dir.y);
		else
			direction = new Vector3(dir.x, dir.y, 0);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		UpdateDirection(eventData.position);
	}

	public void OnDrag(PointerEventData eventData)
	{
		UpdateDirection(eventData.position);
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		direction = Vector3.zero;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		direction = Vector3.zero;
	}


	void Update(){


		objectTrans.control = direction;

	}
}
