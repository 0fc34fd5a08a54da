// Empty stand-ins for the Google Play Games and Google Play services types that only the plug-in
// declarations in src/ name.
namespace GooglePlayGames.BasicApi {
	public enum ResponseStatus {
	}
}

namespace GooglePlayGames.BasicApi.Events {
	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {
	public class TurnBasedMatch {
	}

	public class Invitation {
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {
	public interface IConflictResolver {
	}

	public interface ISavedGameMetadata {
	}
}

namespace GooglePlayGames.BasicApi.Nearby {
	public struct EndpointDetails {
	}
}

namespace Com.Google.Android.Gms.Games.Stats {
	public interface PlayerStats {
	}

	public class Stats_LoadPlayerStatsResultObject {
	}
}

namespace Com.Google.Android.Gms.Common.Api {
	public class Status {
	}

	public class PendingResult<R> {
	}

	public class GoogleApiClient {
	}
}
