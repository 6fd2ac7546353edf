/*
 * Shows and saves progress through a level as a percent of the way from a start marker to an end
 * marker. Each LateUpdate, after this frame's movement, it picks the block for the active scene's
 * build index, 2 to 5. That block computes the rounded percent, writes it to the Text, and stores
 * it under that level's PlayerPrefs key when it beats the best read in Awake. Other build indices
 * leave the text untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scoreManager : MonoBehaviour
{
    Text text;

    public bool newHighScore;

    public bool hasLost;

    public float score1;

    Vector3 distanceWent;
    public Transform player;
    public Transform StartPoint;
    public Transform EndPoint;

    float playerDistance;
    float startDistance;
    float endDistance;



    public float distancePercent;
    public int distancePercentInt;
    public int score;
    /// <summary>
    /// These hold the bests for build indices 2, 3, 4 and 5, in that order; Awake reads them once,
    /// and each block updates its own value in memory and on disk.
    /// </summary>
    public int HighScore;
    public int L2HighScore;
    public int L3HighScore;
    public int L4HighScore;


    void Awake()
    {
        text = GetComponent<Text>();
        HighScore = PlayerPrefs.GetInt("HighScore");
        L2HighScore = PlayerPrefs.GetInt("L2HighScore");
        L3HighScore = PlayerPrefs.GetInt("L3HighScore");
        L4HighScore = PlayerPrefs.GetInt("L4HighScore");
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void LateUpdate()
    {
        if(SceneManager.GetActiveScene().buildIndex == 2)
        {
        distanceWent.x = player.position.x - StartPoint.position.x;
        playerDistance = player.position.x;
        startDistance = StartPoint.position.x;
        endDistance = EndPoint.position.x;
        // Share of the span from start to end, e.g. start 0, end 200, player 50 gives 25%.
        distancePercent = ((playerDistance - startDistance)/(endDistance - startDistance)*100); 
        score1 = distancePercent;
        // Mathf.Round gives the nearest whole number, with .5 going to the even one, so 24.6
        // becomes 25 and 24.5 becomes 24; FloorToInt then only changes the type.
        score1 = Mathf.Round(score1);
        score = Mathf.FloorToInt(score1);
        // The percent is not clamped: a player behind StartPoint shows a negative percent, and one
        // past EndPoint shows more than 100.
        text.text = string.Empty + score + "%";


        // newHighScore is true only on frames where the score rises past the saved best; the best
        // is raised at once, so with a best of 40, a score of 41 on two frames gives true and then
        // false.
        if(HighScore < score)
        {
            newHighScore = true;
            PlayerPrefs.SetInt("HighScore" , score);
            HighScore = score;

        }
        else
        {

            newHighScore = false;

        }
        
        
        }

        // Same steps as above for the next scene, each keyed to its own high score.
        if(SceneManager.GetActiveScene().buildIndex == 3)
        {
        distanceWent.x = player.position.x - StartPoint.position.x;
        playerDistance = player.position.x;
        startDistance = StartPoint.position.x;
        endDistance = EndPoint.position.x;
        distancePercent = ((playerDistance - startDistance)/(endDistance - startDistance)*100); 
        score1 = distancePercent;
        score1 = Mathf.Round(score1);
        score = Mathf.FloorToInt(score1);
        text.text = string.Empty + score + "%";

        if(L2HighScore < score)
        {
            newHighScore = true;
            
            L2HighScore = score;
            PlayerPrefs.SetInt("L2HighScore" , L2HighScore);

        }
        else
        {

            newHighScore = false;

        }

        }

        if(SceneManager.GetActiveScene().buildIndex == 4)
        {
        distanceWent.x = player.position.x - StartPoint.position.x;
        playerDistance = player.position.x;
        startDistance = StartPoint.position.x;
        endDistance = EndPoint.position.x;
        distancePercent = ((playerDistance - startDistance)/(endDistance - startDistance)*100); 
        score1 = distancePercent;
        score1 = Mathf.Round(score1);
        score = Mathf.FloorToInt(score1);
        text.text = string.Empty + score + "%";  
        
        if(L3HighScore < score)
        {
            newHighScore = true;
            
            L3HighScore = score;
            PlayerPrefs.SetInt("L3HighScore" , L3HighScore);

        }
        else
        {

            newHighScore = false;

        }
        
        }


        if(SceneManager.GetActiveScene().buildIndex == 5)
        {
        distanceWent.x = player.position.x - StartPoint.position.x;
        playerDistance = player.position.x;
        startDistance = StartPoint.position.x;
        endDistance = EndPoint.position.x;
        distancePercent = ((playerDistance - startDistance)/(endDistance - startDistance)*100); 
        score1 = distancePercent;
        score1 = Mathf.Round(score1);
        score = Mathf.FloorToInt(score1);
        text.text = string.Empty + score + "%";  
        
        if(L4HighScore < score)
        {
            newHighScore = true;
            
            L4HighScore = score;
            PlayerPrefs.SetInt("L4HighScore" , L4HighScore);

        }
        else
        {

            newHighScore = false;

        }
        
        }





    }




}
