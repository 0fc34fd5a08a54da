/*
 * Signature for settling a saved-game conflict, given both versions' metadata and data plus a
 * resolver.
 */
namespace GooglePlayGames.BasicApi.SavedGame {
    public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original,
        byte[] originalData, ISavedGameMetadata unmerged,
        byte[] unmergedData);
}
