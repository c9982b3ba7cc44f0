/*
 * Moves this UI element toward movePos at moveSpeed units per second. Update does nothing until
 * StartBenchmark fetches the RectTransform and sets the move flag.
 */
using UnityEngine;

public class MovingBench : MonoBehaviour
{
    public Vector2 movePos;
    public float moveSpeed = 100;
    bool move;
    RectTransform rect;

    public void StartBenchmark()
    {
        rect = GetComponent<RectTransform>();
        move = true;
    }

    void Update()
    {
        if (move)
        {
            rect.anchoredPosition = Vector2.MoveTowards(rect.anchoredPosition, movePos, moveSpeed * Time.deltaTime);
        }
    }
}
