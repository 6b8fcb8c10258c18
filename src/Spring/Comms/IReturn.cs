namespace Spring.Comms
{
    /// <summary>
    /// Marks a request class with the type of its reply (GameRequest, CrossDomain and MetaCancel
    /// in GenericPackageData.cs). It declares no members.
    /// </summary>
    public interface IReturn<T>
    {
    }
}
