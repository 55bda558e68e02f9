// The game's settings that outlive a scene load.
public class GameVars
{
    public static bool disableMusic;
    public static bool isLoggedIn;
}
