namespace Spring.DataBinding.Workers
{
  /// <summary>
  /// What every pooled worker is: a BaseSerializer_Manager hands it out and takes it back.
  /// </summary>
  public interface RecycleableUnit
  {
  }
}
