/*
 * Internal contract a platform layer implements to create the platform configuration and a token
 * client, and to fetch player stats through a native client pointer by callback.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi.Nearby;
    using GooglePlayGames.Native.PInvoke;
    using GooglePlayGames.OurUtils;
    using BasicApi;
    using UnityEngine;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(string playerId, bool reset);

        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);
    }
}
