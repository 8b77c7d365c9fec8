// Stand-in of the Google Play Games plug-in's types that src/GooglePlayGames only names (not the
// plug-in's code): empty, since nothing calls them.
namespace GooglePlayGames.BasicApi
{
    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace GooglePlayGames.BasicApi.Nearby { }
namespace GooglePlayGames.BasicApi.SavedGame { }
namespace GooglePlayGames.OurUtils { }

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }
}
