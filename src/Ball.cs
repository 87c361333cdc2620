/// <summary>
/// A player's ball in the tilt pit. MultiPit sets player and score when the player connects.
/// </summary>
public class Ball : UnityEngine.MonoBehaviour {
    public int player;

    public int score;

    /// <summary>
    /// Adds the points and shows the new score on the player's device, as MultiPit does on connect.
    /// </summary>
    public virtual void Score(int points)
    {
        this.score += points;
        Inputs.control.SetDestination(this.player);
        Inputs.control.SendInfo(400, 400, 200, 200, "Score \n " + this.score.ToString("0000"), -1);
    }
}
