namespace IxreRen
{
    /// <summary>
    /// One time zone in a combo box: the system id and the display name it shows.
    /// </summary>
    public class clsTimezone
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
