// Stand-in for the Play Games plugin's types that src/GooglePlayGames and src/Com name. The plugin's
// runtime (Google's sign-in and game service) is not rebuilt and no code of the project calls these
// types, so they only exist, in the namespaces that those files import, with no members.
namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}

	public class PlayerStats
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public class EndpointDetails
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}

	public class TurnBasedMatch
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace GooglePlayGames.OurUtils
{
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}

	public class Status
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}

	public class PlayerStats
	{
	}
}
