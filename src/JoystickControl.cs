/*
 * Turns pointer presses and drags on a UI element into a direction vector, kept in a static
 * property and copied to objectTrans.control every frame. Pointer down and drag recompute the
 * vector from the pointer's offset to this transform. Drag end and pointer up reset it to zero.
 * Serialized options can snap the vector to eight directions, lock it to one axis, and choose
 * whether screen Y maps to world Z or world Y.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoystickControl : MonoBehaviour, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
{
    enum AxisOption
    {
        HorizontalAndVertical,
        Horizontal,
        Vertical
    }

    enum ControlMode
    {
        AnalogStick,
        DirectionalPad
    }

    enum ProjectMode
    {
        Project3D,
        Project2D
    }

    /// <summary>
    /// Static, so every instance shares one value: the last instance to handle an event sets it,
    /// and Awake on any instance clears it.
    /// </summary>
    public static Vector3 direction { get; private set; }

    [SerializeField]
    private AxisOption axes = AxisOption.HorizontalAndVertical;
    [SerializeField]
    private ControlMode mode = ControlMode.AnalogStick;
    [SerializeField]
    private ProjectMode project = ProjectMode.Project3D;

    public RCCCameraOrbit objectTrans;

    private void Awake()
    {
        direction = Vector3.zero;
    }

    /// <summary>
    /// Snaps a unit vector to eight directions. If both components are at least 0.5 in size, the
    /// result is a diagonal, e.g. (0.6, -0.8) becomes (1, -1). Otherwise the larger component keeps
    /// only its sign and the other becomes 0, e.g. (0.9, 0.44) becomes (1, 0). A zero vector takes
    /// the last branch and gives (0, 1), because Mathf.Sign(0) is 1.
    /// </summary>
    Vector2 Round(Vector2 val)
    {
        float xAbs = Mathf.Abs(val.x);
        float yAbs = Mathf.Abs(val.y);

        if (xAbs >= .5f && yAbs >= .5f)
        {
            val.x = Mathf.Sign(val.x);
            val.y = Mathf.Sign(val.y);
            return val;
        }
        else if (xAbs > yAbs)
        {
            val.x = Mathf.Sign(val.x);
            val.y = 0;
            return val;
        }
        else
        {
            val.x = 0;
            val.y = Mathf.Sign(val.y);
            return val;
        }
    }

    void UpdateDirection(Vector2 position)
    {
        // Uses the event's pointer position; comparing it with transform.position assumes a
        // screen-space canvas.
        Vector2 inputVector = new Vector2(
            position.x - transform.position.x,
            position.y - transform.position.y).normalized;

        if (mode == ControlMode.DirectionalPad)
        {
            inputVector = Round(inputVector);
        }
        // Axis locking keeps only the sign of one component, so the result always has length 1,
        // e.g. (0.2, 0.98) locked to Horizontal becomes (1, 0).
        if (axes == AxisOption.Horizontal)
        {
            inputVector = new Vector2(Mathf.Sign(inputVector.x), 0);
        }
        else if (axes == AxisOption.Vertical)
        {
            inputVector = new Vector2(0, Mathf.Sign(inputVector.y));
        }
        // Project3D puts screen Y on world Z for motion across the ground plane; Project2D leaves
        // it on Y.
        if (project == ProjectMode.Project3D)
        {
            direction = new Vector3(inputVector.x, 0, inputVector.y);
        }
        else
        {

            direction = new Vector3(inputVector.x, inputVector.y, 0);

        }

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
    /// <summary>
    /// The copy runs every frame rather than only on events, so objectTrans sees zero on the first
    /// frame after a release.
    /// </summary>
    private void Update()
    {
        objectTrans.control = direction;
    }
}
