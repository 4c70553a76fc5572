namespace WebOrderModule
{
    /// <summary>
    /// The employee logged in to this session (set at login, cleared on logout). Company code,
    /// employee id and rights of the session are read from it.
    /// </summary>
    public static class CommonUser
    {
        public static Model.Employee CurrentUser { get; set; }
    }
}
