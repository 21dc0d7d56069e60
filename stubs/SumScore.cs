// Replaces the score asset's SumScore and SumScoreManager, written from their caller (LootCoins):
// the current score, saved as PlayerPrefs "HighScore" when it beats the stored one, and the coins of this round.
using UnityEngine;

public static class SumScore
{
    public static int Score;

    public static void Reset()
    {
        Score = 0;
    }

    public static void SaveHighScore()
    {
        if (Score > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", Score);
            PlayerPrefs.Save();
        }
    }
}

public class SumScoreManager : MonoBehaviour
{
    public int LC;   // coins earned this round
}
