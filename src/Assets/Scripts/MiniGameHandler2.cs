/*
 * Runs a timed tapping round. Each pointer press adds tapScore while the score is below maxScore.
 * When gameTime runs out, the score goes to BenchmarkScript.BoostScore, the object deactivates and
 * BoostFinished(0) is called.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MiniGameHandler2 : MonoBehaviour, IPointerDownHandler
{
    public Benchmark BenchmarkScript;
    public float gameTime = 5;
    public int tapScore = 10;
    public int maxScore = 220;
    int score;
    float timeLeft;
    bool playing;

    public void StartMiniGame()
    {
        score = 0;
        timeLeft = gameTime;
        playing = true;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (playing && score < maxScore)
        {
            score += tapScore;
        }
    }

    void Update()
    {
        // Because playing is false after a round, the first Update after reactivation starts a
        // fresh round.
        if (!playing)
        {
            StartMiniGame();
        }
        timeLeft -= Time.deltaTime;
        if (timeLeft <= 0)
        {
            playing = false;
            BenchmarkScript.BoostScore = score;
            gameObject.SetActive(false);
            BenchmarkScript.BoostFinished(0);
        }
    }
}
