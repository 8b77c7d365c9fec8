namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.OurUtils;
    using UnityEngine;
    using System;

    /// <summary>
    /// Defines a delegate used to implement reporting achievement progress.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
