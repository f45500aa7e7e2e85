/*
 * Turns mouse or touch input into a one-axis scroll offset for a GUI list: the content follows the
 * pointer during a drag and keeps gliding with decaying speed after release. A caller builds it
 * with the container and content rects, sets the interactive rect, and calls Updatee once per
 * frame before reading GetScrollPosition. While Updatee reports motion, SetScrollPosition is
 * ignored. GetFlagInteract says whether the current press is still a tap rather than a swipe, and
 * CellToDrawFirst and CellToDrawLast give the cell range to draw.
 */
using UnityEngine;

public class GUITouchScroll
{
    private float cellSize;
    private float scrollVelocity;
    private Vector2 scrollPosition;
    private bool flagScrollUpdating;
    private bool flagHor = true;
    private bool flagBeginInsideContainer;
    private Vector2 inputPosition;
    private Vector2 inputPositionAnt = new Vector2();
    /// <summary>
    /// Per-frame pointer deltas along the scroll axis, newest at index 0. On release the newest
    /// nonzero entry becomes the glide speed, so a finger that pauses for a frame or two before
    /// lifting still flings.
    /// </summary>
    private float[] arInputDelta = new float[10];
    private float minSwipeDist = 14f;
    private bool flagInteract = true;
    private int iHelp, i;
    private float fHelp;
    private int numCells;
    private Vector2 inputPositionInit;
    /// <summary>
    /// A drag only starts when the press begins inside rectInteractive, which keeps its default
    /// value until UpdateRectInteractive sets it.
    /// </summary>
    public Rect rectContainer, rectScroll, rectInteractive;
    private static Texture2D fletxa, fletxaDown;
    /// <summary>
    /// Leaves cellSize and numCells at 0, so rectScroll alone sets the content length.
    /// </summary>
    public GUITouchScroll(bool _flagHor, Rect _rectContainer, Rect _rectScroll)
    {
        Init(_flagHor, _rectContainer, _rectScroll, 0, 0);
    }
    public GUITouchScroll(bool _flagHor, Rect _rectContainer, Rect _rectScroll, float _cellSize, int _numCells)
    {
        Init(_flagHor, _rectContainer, _rectScroll, _cellSize, _numCells);
    }
    private static bool flagInit = false;
    private void Init(bool _flagHor, Rect _rectContainer, Rect _rectScroll, float _cellSize, int _numCells)
    {
        rectContainer = _rectContainer;
        rectScroll = _rectScroll;
        flagHor = _flagHor;
        cellSize = _cellSize;
        numCells = _numCells;
        if (!flagInit)
        {
            flagInit = true;
        }
        scrollPosition = new Vector2();
        InitInputPosition();
    }
    private void InitInputPosition()
    {
        for (i = 0; i < arInputDelta.Length; i++)
        {
            arInputDelta[i] = 0;
        }                        
    }
    public void UpdateRectInteractive(Rect _rect)
    {
        rectInteractive = _rect;
    }
    /// <summary>
    /// Content length along the axis becomes numCells times cellSize. For example, 25 cells of 40
    /// give 1000.
    /// </summary>
    public void UpdateNumCells(int _num)
    {
        numCells = _num;
        if (this.flagHor)
        {
            rectScroll.width = numCells * cellSize;
        }
        else
        {
            rectScroll.height = numCells * cellSize;
        }
    }
    /// <summary>
    /// Returns false at once when the content fits in the container, and otherwise returns whether
    /// the offset is being dragged or is gliding this frame.
    /// </summary>
    public bool Updatee()
    {
        if (this.flagHor)
        {
            if (rectScroll.width <= rectContainer.width)
            {
                scrollPosition.x = 0;
                return false;
            }
        }
        else
        {
            if (rectScroll.height <= rectContainer.height)
            {
                scrollPosition.y = 0;
                return false;
            }
        }
        // Reached when the button is neither held nor just released, so a released flick keeps
        // gliding. The glide and the drag below move scrollPosition.x for a horizontal list and
        // scrollPosition.y for a vertical one.
        if (!Input.GetMouseButton(0) && !Input.GetMouseButtonUp(0))
        {
            flagInteract = true;
            if (scrollVelocity == 0)
            {
                flagScrollUpdating = false;
            }
            else
            {
                // Each frame removes a deltaTime*3 share of the speed. At 60 fps a speed of 20
                // drops to about 19, and the speed is zeroed once it falls under 0.1.
                scrollVelocity = Mathf.Lerp(scrollVelocity, 0, Time.deltaTime * 3);
                if (flagHor) scrollPosition.x += scrollVelocity;
                else scrollPosition.y += scrollVelocity;
                if (Mathf.Abs(scrollVelocity) < 0.1f)
                {
                    scrollVelocity = 0;
                }
                flagScrollUpdating = true; 
            }
        }
        else
        {
            // All distances and deltas below are in the space that Shared.RuleOfThree2 returns.
            inputPosition = Shared.RuleOfThree2(Input.mousePosition);
            
            if (Input.GetMouseButtonDown(0))
            {
                InitInputPosition();

                flagInteract= true;

                inputPositionInit = inputPosition;
                inputPositionAnt = inputPosition;
                scrollVelocity = 0;

                // A press outside rectInteractive is ignored until the next press, but it has
                // already zeroed scrollVelocity, so it stops a glide.
                flagBeginInsideContainer = rectInteractive.Contains(inputPosition);
            }
            else
            {
                if (flagBeginInsideContainer)
                {
                    // Shift the history one slot so index 0 always holds the latest frame's
                    // delta along the list; a finger going left or up moves the content with it.
                    for (i = arInputDelta.Length - 1; i > 0; i--)
                    {
                        arInputDelta[i] = arInputDelta[i - 1];
                    }

                    // For example, a horizontal drag from x=200 to x=190 gives +10, which raises
                    // the offset by 10.
                    arInputDelta[0] = flagHor ? inputPositionAnt.x - inputPosition.x : inputPosition.y - inputPositionAnt.y;


                    inputPositionAnt = inputPosition;


                    if (Input.GetMouseButtonUp(0))
                    {
                        fHelp = 0;
                        for (i = 0; i < arInputDelta.Length; i++)
                        {
                            if (Mathf.Abs(arInputDelta[i]) > 0)
                            {
                                fHelp = arInputDelta[i];
                                break;
                            }
                        }
                        // A newest nonzero delta of 3 ends the gesture with no glide, while 12
                        // starts a glide at 12 per frame.
                        if (Mathf.Abs(fHelp) > 4)
                        {
                            scrollVelocity = fHelp;
                        }

                        flagBeginInsideContainer = false;
                        InitInputPosition();
                    }
                    else if (Input.GetMouseButton(0))
                    {
                        if (flagHor) scrollPosition.x += arInputDelta[0];
                        else scrollPosition.y += arInputDelta[0];

                        // Once the pointer moves more than minSwipeDist from where the press
                        // began, the gesture counts as a swipe and GetFlagInteract turns false for
                        // the rest of that drag and its release frame.
                        if (Vector2.Distance(inputPosition, inputPositionInit) > minSwipeDist)
                        {
                            flagInteract = false;
                        }
                    }
                }
            }
            // On the release frame this turns false even when a glide was just started. The glide
            // is reported from the next frame on.
            flagScrollUpdating = flagBeginInsideContainer;
        }

        // The upper bound is content size minus container size along the list. For example, a
        // 1000 tall scroll in a 400 tall container clamps y to 0..600.
        if (flagHor) scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, rectScroll.width - rectContainer.width);
        else scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, rectScroll.height - rectContainer.height);

        return flagScrollUpdating;
    }
    public Vector2 GetScrollPosition()
    {
        return scrollPosition;
    }
    public bool GetFlagInteract()
    {
        return flagInteract;
    }
    public Vector2 SetScrollPositionInit()
    {
        if (flagHor)
        {
            scrollPosition.x = 0;
        }
        else
        {
            scrollPosition.y = 0;
        }
        return scrollPosition;
    }
    /// <summary>
    /// The value is dropped while a drag or glide is in progress, so an outside value does not
    /// overwrite motion under way.
    /// </summary>
    public void SetScrollPosition(Vector2 _scroll)
    {
        if (!flagScrollUpdating)
        {
            scrollPosition = _scroll;
        }
    }

    public bool GetFlagScrollUpdating()
    {
        return flagScrollUpdating;
    }
    public int CellToDrawFirst()
    {
        if (flagHor)
        {
            return 0;
        }
        else
        {
            // The result is the floor of offset over cellSize. For example, y=130 with cellSize 40
            // gives 3. A horizontal list always starts at cell 0.
            return (int)(scrollPosition.y / cellSize);
        }
    }
    public int CellToDrawLast()
    {
        if (flagHor)
        {
            iHelp = CellToDrawFirst() + (int)(rectContainer.width / cellSize) + 1;
        }
        else
        {
            iHelp = CellToDrawFirst() + (int)(rectContainer.height / cellSize) + 1;
        }

        // The result is capped at numCells. For example, first cell 3 with a 400 container and 40
        // cells gives 3+10+1=14, or 12 when numCells is 12.
        if (iHelp > numCells) iHelp = numCells;

        return iHelp;
    }
}
