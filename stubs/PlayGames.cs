// Stand-in for the Google Play Games plugin (GooglePlayGames: PlayGamesPlatform, its saved-game
// client and the BasicApi types): a sign-in service, not rebuilt. Signing in always succeeds; saved
// games and achievements are kept in memory for as long as the program runs.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;
        static readonly Dictionary<string, SavedGames.Slot> slots = new Dictionary<string, SavedGames.Slot>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        readonly SavedGames savedGames;
        bool signedIn;

        PlayGamesPlatform() { savedGames = new SavedGames(this); }

        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        /// <summary>Makes Play Games the platform behind Social.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return signedIn; } }
        public ISavedGameClient SavedGame { get { return savedGames; } }

        /// <summary>
        /// Calls back before returning, whereas the plugin answers asynchronously once its sign-in
        /// flow ends.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            UnityEngine.Debug.Log("Play Games: the player is signed in");
            if (callback != null) callback(true);
        }

        /// <summary>Records the progress for the signed-in player; false when nobody is signed in.</summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn)
            {
                achievements[achievementID] = progress;
                UnityEngine.Debug.Log("Play Games: achievement " + achievementID + " at " + progress + "%");
            }
            if (callback != null) callback(signedIn);
        }

        internal static void Reset()
        {
            instance = null;
            slots.Clear();
        }

        sealed class SavedGames : ISavedGameClient
        {
            internal sealed class Slot
            {
                public byte[] data = new byte[0];
                public string description = "";
            }

            sealed class Metadata : ISavedGameMetadata
            {
                public Slot slot;
                public bool IsOpen { get; set; }
                public string Filename { get; set; }
                public string Description { get { return slot.description; } }
            }

            readonly PlayGamesPlatform platform;

            public SavedGames(PlayGamesPlatform platform) { this.platform = platform; }

            /// <summary>
            /// The data source and the conflict strategy are ignored, since a slot here never has a
            /// second copy to conflict with. The callback runs before the method returns, whereas
            /// the plugin answers asynchronously. Only a null or empty filename is refused, whereas
            /// the plugin also limits a name's length and characters.
            /// </summary>
            public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                if (!platform.signedIn)
                {
                    callback(SavedGameRequestStatus.AuthenticationError, null);
                    return;
                }
                if (string.IsNullOrEmpty(filename))
                {
                    callback(SavedGameRequestStatus.BadInputError, null);
                    return;
                }
                Slot slot;
                if (!slots.TryGetValue(filename, out slot)) slots[filename] = slot = new Slot();
                callback(SavedGameRequestStatus.Success, new Metadata { slot = slot, Filename = filename, IsOpen = true });
            }

            /// <summary>
            /// Only the description from the update is kept. The plugin also records played time
            /// and a cover image, which this builder has no way to set.
            /// </summary>
            public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
            {
                SavedGameRequestStatus status = Check(metadata);
                if (status != SavedGameRequestStatus.Success)
                {
                    callback(status, null);
                    return;
                }
                Metadata open = (Metadata)metadata;
                open.slot.data = (byte[])updatedBinaryData.Clone();
                if (updateForMetadata.UpdatedDescription != null) open.slot.description = updateForMetadata.UpdatedDescription;
                open.IsOpen = false;
                callback(SavedGameRequestStatus.Success, new Metadata { slot = open.slot, Filename = open.Filename });
            }

            public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
            {
                SavedGameRequestStatus status = Check(metadata);
                completedCallback(status, status == SavedGameRequestStatus.Success ? (byte[])((Metadata)metadata).slot.data.Clone() : null);
            }

            SavedGameRequestStatus Check(ISavedGameMetadata metadata)
            {
                if (!platform.signedIn) return SavedGameRequestStatus.AuthenticationError;
                Metadata own = metadata as Metadata;
                return own != null && own.IsOpen ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError;
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum DataSource { ReadCacheOrNetwork }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum ConflictResolutionStrategy { UseLongestPlaytime }

    public enum SavedGameRequestStatus { Success = 1, AuthenticationError = -3, BadInputError = -4 }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
    }

    public struct SavedGameMetadataUpdate
    {
        public string UpdatedDescription { get; private set; }

        public class Builder
        {
            string description;

            public Builder WithUpdatedDescription(string description)
            {
                this.description = description;
                return this;
            }

            public SavedGameMetadataUpdate Build() { return new SavedGameMetadataUpdate { UpdatedDescription = description }; }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }
}
