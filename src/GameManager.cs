/// <summary>
/// The player's choices for the whole game: the car (an index into gamecntroler.Mainplayer) and
/// the control scheme (true: touch steering, false: steering button with arrows).
/// </summary>
public class GameManager
{
    public static GameManager instance = new GameManager();
    public int carsno;
    public bool setingchose;
}
