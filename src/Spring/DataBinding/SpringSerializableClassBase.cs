using System;
using System.Linq;
using Spring.DataBinding.Data;




namespace Spring.DataBinding
{
  /// <summary>
  /// Primitive Attributes contains sliglthy useful data.
  /// 
  /// 
  /// Seialize into a string or a binary format - either read from a file or produce the right output.
  /// 
  /// </summary>
  public class SerializableClass : System.Attribute
  {
  }




  /// <summary>
  /// Every generic approach will have to have this base class or polymorph with this base class for a lot of standard methods,
  /// to ensure that generic is consistent and can be pooled - it really imeans that everything inherited from this can be recycled for now.
  /// 
  /// </summary>
  public class BaseSerializableData
  {

  }







}
