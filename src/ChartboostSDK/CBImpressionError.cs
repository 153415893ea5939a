/*
 * Defines the impression error codes as an enum; most values count up by one from the member
 * before.
 */
namespace ChartboostSDK {

  public enum CBImpressionError
    {
		Internal = 0,
                InternetUnavailable = 1,
                TooManyConnections,
                WrongOrientation ,
                FirstSessionInterstitialsDisabled,
                NetworkFailure,
                NoAdFound,
                /// <summary>
                /// The explicit 8 leaves 7 with no named member, so members after it run from 9 up
                /// to 18.
                /// </summary>
                ImpressionAlreadyVisible = 8,
                NoHostActivity,
                UserCancellation,
                InvalidLocation,
                VideoUnAvailable,
                VideoIdMissing,
                ErrorPlayingVideo,
                InvalidResponse,
                AssetsDownloadFailure,
                ErrorCreatingView,
                ErrorDisplayingView
  };
}
