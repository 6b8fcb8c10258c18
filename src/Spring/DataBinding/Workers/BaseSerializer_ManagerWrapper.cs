namespace Spring.DataBinding.Workers
{
  /// <summary>
  /// The pool of one data type's workers, as InternalSpringDataSerializer.AllBaseSerializerManagers
  /// holds it, whatever the worker's concrete type.
  /// </summary>
  public interface BaseSerializer_ManagerWrapper
  {
    RecycleableUnit GetFreeWorker();
    void RecycleWorker(RecycleableUnit inWorker);
  }
}
