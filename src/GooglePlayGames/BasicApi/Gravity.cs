namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the Gravity options for popups. 
    /// </summary>
    public enum Gravity
    {
        /// <summary>
        /// The gravity property for the "top" bit. It is used with
        /// Gravity.RIGHT or LEFT to form the value Gravity.TOP_RIGHT
        /// or Gravity.TOP_LEFT, respectively.
        /// </summary>
        TOP = 48,

        /// <summary>
        /// The gravity property for the "bottom" bit.  It is used with
        /// Gravity.RIGHT or LEFT to form the value Gravity.BOTTOM_RIGHT
        /// or Gravity.BOTTOM_LEFT, respectively.
        /// </summary>
        BOTTOM = 80,

        /// <summary>
        /// The gravity property for the "left" bit. It is used
        /// with Gravity.TOP or BOTTOM to from the volues of
        /// Gravity.TOP_LEFT and Gravity.BOTTOM_LEFT, respectively.
        /// </summary>
        LEFT = 3,

        /// <summary>
        /// The gravity property for the "right" bit.  It is used
        /// with Gravity.TOP or BOTTOM to from the volues of
        /// Gravity.TOP_RIGHT and Gravity.BOTTOM_RIGHT, respectively.
        /// </summary>
        RIGHT = 5,

        /// <summary>
        /// The gravity property for "center horizontal" popup position. This
        /// value is provided as convenience; you can also use
        /// Gravity.CENTER_HORIZONTAL directly.
        /// </summary>
        CENTER_HORIZONTAL = 1
    }
}
