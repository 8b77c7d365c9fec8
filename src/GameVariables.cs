/// <summary>
/// Holds the gameplay constants: player heights, obstacle spacing and count, the recycle limit, the
/// initial spawn delay and the map speed cap.
/// </summary>
public static class GameVariables
{
    public const int LIMIT_TOP = 3;
    public const int LIMIT_BOTTOM = -20;
    public const int POSITION_DOWN = 0;
    public const int POSITION_UP = 4;
    public const int DISTANCE_OBSTACLE = 5;
    public const int TOTAL_OBSTACLE = 8;
    
    public const int TIME_WAIT_ANIMATON_PLAYER = 5;

    public const int MAX_SPEED_MAP = 12;
}
