namespace GoogleMobileAds.Api
{
    #region Gender

    /// <summary>
    /// Request gender enum.
    /// </summary>
	public enum Gender
    {
        /// <summary>
        /// String indicating unknown gender.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// String indicating male.
        /// </summary>
        Male = 1,

        /// <summary>
        /// String indicating female.
        /// </summary>
		Female = 2
    }

    #endregion  
}
