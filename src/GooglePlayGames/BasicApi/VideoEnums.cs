namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the state to be returned to the developer from the capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// The state is unknown or unexpected.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The button to start recording is shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Overlay UI is hidden because recording started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// While recording the vieo, the overlay UI will display a button
        /// to stop the recording.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// When the video is saved, the overlay will display for a brief
        /// moment - this is the state returned when the UI is dismissed.
        /// </summary>
        Dismissed = 4
    }

    /// <summary>
    /// Sets where a capture goes. Like the other video enums, -1 means unknown, so the default
    /// value of 0 is a real choice, File here.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The capture mode is unknown or unexpected.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Capture to a file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Stream to a YouTube broadcast.
        /// </summary>
        Stream = 1,
    }

    /// <summary>
    /// The quality setting of the video capture.  Each quality level has an
    /// associated bitrate setting.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// The quality setting is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard definition video, which corresponds to a 2 Mbps bitrate.
        /// </summary>
        SD = 0,

        /// <summary>
        /// High definition video, which corresponds to a 5 Mbps bitrate.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Extra high definition video, which corresponds to an 8 Mbps bitrate.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// Full HD (1080p) video, which corresponds to a 15 Mbps bitrate.
        /// </summary>
        FullHD = 3
    }
}
