// Stand-in for Google Play Games (not its code): sign-in always succeeds, and each named saved game
// is a file under Application.persistentDataPath. A save never written reads as null bytes; one that
// another program holds open fails to open.
using System;
using System.IO;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        public static PlayGamesPlatform Instance { get; private set; }
        /// <summary>
        /// Nothing reads this flag, so it turns on no logging, unlike the plugin's.
        /// </summary>
        public static bool DebugLogEnabled;
        public ILocalUser localUser { get; } = new LocalUser();
        public SavedGameClient SavedGame { get; } = new SavedGameClient();

        /// <summary>Ignored while a platform is already active, as a second initialisation is.</summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (!(Social.Active is PlayGamesPlatform)) Instance = new PlayGamesPlatform();
        }

        public static void Activate() => Social.Active = Instance;
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork }

    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            /// <summary>
            /// Returns the builder unchanged, and Build gives an empty configuration, so saved
            /// games work here whether or not this is called.
            /// </summary>
            public Builder EnableSavedGames() => this;
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy { UseLongestPlaytime }
    public enum SavedGameRequestStatus { Success, AuthenticationError, InternalError }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        public class Builder
        {
            public SavedGameMetadataUpdate Build() => new SavedGameMetadataUpdate();
        }
    }

    public class SavedGameClient
    {
        class Metadata : ISavedGameMetadata
        {
            public string Filename { get; set; }
        }

        static string PathOf(ISavedGameMetadata metadata) =>
            Path.Combine(Application.persistentDataPath, "cloud-" + metadata.Filename);

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback)
        {
            bool signedIn = Social.Active != null && Social.localUser.authenticated;
            var metadata = new Metadata { Filename = filename };
            var status = signedIn ? SavedGameRequestStatus.Success : SavedGameRequestStatus.AuthenticationError;
            try
            {
                if (File.Exists(PathOf(metadata))) File.Open(PathOf(metadata), FileMode.Open, FileAccess.Read, FileShare.Read).Dispose();
            }
            catch (IOException)
            {
                status = SavedGameRequestStatus.InternalError;
            }
            completedCallback(status, metadata);
        }

        /// <summary>
        /// Reads whether or not a user is signed in or the open succeeded, and always reports
        /// Success.
        /// </summary>
        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback) =>
            completedCallback(SavedGameRequestStatus.Success, File.Exists(PathOf(metadata)) ? File.ReadAllBytes(PathOf(metadata)) : null);

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // The metadata update is ignored, and the bytes replace the whole file.
            File.WriteAllBytes(PathOf(metadata), updatedBinaryData);
            callback(SavedGameRequestStatus.Success, metadata);
        }
    }
}
