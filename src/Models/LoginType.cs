namespace DVR_Portal_2_0.Models
{
    /// <summary>
    /// Class that contains the captions of the DVR user access levels.
    /// </summary>
    public static class LoginType
    {
        public const string Customer = "Customer";
        public const string SuperUser = "Super User";
    }
}
