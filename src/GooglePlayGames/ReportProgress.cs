/*
 * Signature for reporting a progress value for an id, answered through a boolean callback.
 */
using System;
using UnityEngine;

namespace GooglePlayGames
{
    delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
