/*
 * Declares a stats service that takes a client and a flag and returns a pending player-stats
 * result.
 */
using System;
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, System.Boolean arg_bool_2);
	}
}
