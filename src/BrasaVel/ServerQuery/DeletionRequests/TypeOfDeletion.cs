namespace BrasaVel.ServerQuery.DeletionRequests
{
    /// <summary>
    /// What a DeleteFromServer request removes. It is sent as its number (DeleteFromServer.t), in
    /// the same order as UnitTests.DeleteType.
    /// </summary>
    public enum TypeOfDeletion
    {
        CloudSave,
        SubAccount
    }
}
