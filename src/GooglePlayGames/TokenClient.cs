namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;

    /// <summary>
    /// Defines an abstraction layer for the Native wrapper plugin to not have
    /// to deal with Android v Java stuff.
    /// </summary>
    internal interface TokenClient
    {
        /// <summary>
        /// The email associated with the current player.
        /// </summary>
        /// <returns>The email.</returns>
        string GetEmail();

        /// <summary>
        /// Callback form of GetEmail. The result comes with a CommonStatusCodes value, which should
        /// be checked before the string is used.
        /// </summary>
        void GetEmail(Action<CommonStatusCodes, string> callback);

        /// <summary>
        /// Returns the OAuth 2.0 access token that must be passed to the server
        /// to authenticate the player with Play Game.
        /// </summary>
        string GetAccessToken();

        /// <summary>
        /// Returns the OIDC compatible ID token required as a form of player
        /// authentication with other third party back end services.
        /// </summary>
        /// <returns>The ID token.</returns>
        /// <param name="serverClientId">Server client identifier.</param>
        /// <param name="idTokenCallback">Id token callback.</param>
        void GetIdToken(string serverClientId, System.Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
