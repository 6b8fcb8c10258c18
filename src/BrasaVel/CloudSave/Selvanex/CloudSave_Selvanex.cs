namespace BrasaVel.CloudSave.Selvanex
{
    /// <summary>
    /// The callbacks the cloud save requests on the Selvanex server end with (DoCloudSaveOnServer,
    /// DoCloudLoadFromServer).
    /// </summary>
    public class CloudSave_Selvanex
    {
        public delegate void Del_SaveToSelvanexCloudComplete(CloudSaveState state);
        public delegate void Del_LoadFromSelvanexCloudComplete(CloudSaveState state, string save);
    }
}
