/*
 * Platform-specific hooks used by the client: building the platform configuration, creating token
 * clients, fetching player stats through a callback with a native API client pointer, and placing
 * popups.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(System.IntPtr apiClientPtr,
            System.Action<CommonStatusCodes, PlayerStats> callback);
 
        void SetGravityForPopups(System.IntPtr apiClient, Gravity gravity);
    }
}
