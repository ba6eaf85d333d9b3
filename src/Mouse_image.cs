/*
 * Shifts this object opposite to the mouse each frame, mapping a 1920 by 1080 screen position to
 * an offset from -2 to 2 on each axis.
 */
using UnityEngine;

public class Mouse_image : MonoBehaviour
{
    Vector3 lastMousePosition;
    bool isMoving;
    Vector3 targetPosition;
    public float speed = 2f;
    void Start()
    {
        lastMousePosition = Input.mousePosition;
        targetPosition = transform.position;
    }
    float posX;
    float posY;
    float picX;
    float picY;
    /// <summary>
    /// Scales pos by the output span over the input span, so only the span lengths count: 960 on 0
    /// to 1920 mapped to -2 to 2 gives 2.
    /// </summary>
    float Map(float x1, float y1, float x2, float y2, float pos)
    {
        return (y2 - x2) * (pos / (y1 - x1));
    }
    void Update()
    {
        posX = Input.mousePosition.x;
        posY = Input.mousePosition.y;
        
        picX = Map(0, 1920, -2, 2, posX);
        picY = Map(0, 1080, -2, 2, posY);
        // Subtracting 2 and negating centres the result: mouse x 960 gives 0, x 0 gives 2 and x
        // 1920 gives -2, while z is always 0.
        transform.position = -new Vector3(picX - 2, picY - 2, 0);
       
    }
}
