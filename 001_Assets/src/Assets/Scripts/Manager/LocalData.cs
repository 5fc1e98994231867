namespace Assets.Scripts.Manager
{
    /// <summary>
    /// One entry of LocalDataManager's key/value store.
    /// </summary>
    public class LocalData
    {
        public string key { get; set; }
        public string val { get; set; }
    }
}
