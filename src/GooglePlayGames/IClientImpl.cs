/*
 * Declares the per-platform Play Games factory: it builds a platform configuration and a player's
 * token client, optionally reset, and fetches player stats for a native client pointer through a
 * callback.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.BasicApi.Nearby;
    using GooglePlayGames.BasicApi.SavedGame;
    using GooglePlayGames.Native.PInvoke;
    using UnityEngine.SocialPlatforms;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(
            IntPtr apiClientPtr,
            System.Action<CommonStatusCodes, PlayerStats> callback);
    }
}
