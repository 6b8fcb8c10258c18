/*
 * Entry point whose Main does nothing, so running the program has no effect.
 */
namespace Spring.DataBinding
{
  internal class Program
  {
    static void Main(string[] args)
    {
    }
  }
}
