/*
 * Generates C# source for one binary serializer worker per type by reflecting over the type's
 * public fields and emitting a write statement and a read statement for each field.
 * CreateAndDumpSerializableFile runs the two emitters over the same field array, splices their
 * output into TEMPLATESTRING and writes the result under a Workers folder derived from the
 * assembly's location. The read side resolves primitive read calls through the static
 * TYPETOFUNCSTRING map, which must be filled before generation. Both emitters classify a field in
 * the same order: collections and arrays, types outside System namespaces, DateTime, and then
 * everything else as a primitive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Spring.DataBinding.Workers;

namespace Spring.DataBinding
{


  public class DataBindingObject
  {

    /// <summary>
    /// Its CodeBase locates the output folder; it must be set before CreateAndDumpSerializableFile
    /// runs, or reading CodeBase throws NullReferenceException.
    /// </summary>
    public Assembly CurrentAssembly;

    /// <summary>
    /// Maps a return type to the name of the BinaryReader method that yields it, such as
    /// typeof(int) to ReadInt32; BindLib.ParseBinaryReadersForMethods fills it, and all instances
    /// share it.
    /// </summary>
    public static Dictionary<Type, string> TYPETOFUNCSTRING = new Dictionary<Type, string>();
    /// <summary>
    /// The placeholders are replaced with StringBuilder.Replace rather than string.Format, because
    /// the template's own C# braces would break format parsing. {1} takes the short type name for
    /// the class name, {2} the writer body, {3} the reader body and {4} the full type name. The
    /// generated reader calls new on the type, so it needs a public parameterless constructor.
    /// </summary>
    public static string TEMPLATESTRING = @"using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Spring.DataBinding.Data;

namespace Spring.DataBinding.Workers
{
    public class {1}_SerializerWork : BaseSerializerWorker<{4}>
    {
        public override void WriteInMemory_WithMemory(ref BinaryWriter inBWriter, {4} inData)
        {
{2}
        }

        public override {4} ReadInMemory_WithMemory(ref BinaryReader inReader)
        {
            {4} outData = new {4}(); // THIS WILL POOL
{3}
            return outData;
        }
    }
}";

    public void CreateAndDumpSerializableFile(Type inSerializableType)
    {
      // One array feeds both loops, so the writer and the reader emit fields in the same order,
      // and the binary layout depends on that order.
      FieldInfo[] M_FieldInfo = inSerializableType.GetFields();
      StringBuilder M_WriterBuilder = new StringBuilder();
      StringBuilder M_ReaderBuilder = new StringBuilder();

      // create the write.
      foreach (FieldInfo M_FieldInfoBit in M_FieldInfo)
      {
        AddFieldIntoWriteFunction(ref M_WriterBuilder, M_FieldInfoBit, true);

      }
      Console.WriteLine(M_WriterBuilder.ToString());


      foreach (FieldInfo M_FieldInfoBit in M_FieldInfo)
      {
        AddFieldIntoReadFunction(ref M_ReaderBuilder, M_FieldInfoBit, false);

      }
      Console.WriteLine(M_ReaderBuilder.ToString());


      StringBuilder FinalOutput = new StringBuilder(TEMPLATESTRING);
      FinalOutput.Replace("{1}", inSerializableType.Name);
      FinalOutput.Replace("{2}", M_WriterBuilder.ToString());
      FinalOutput.Replace("{3}", M_ReaderBuilder.ToString());
      FinalOutput.Replace("{4}", inSerializableType.FullName);

      // The same trimming as in BindLib.GenerateInitializationParams: the assembly directory is
      // split on backslashes, and the first segment and the last two are dropped.
      string TempPath = System.IO.Path.GetDirectoryName(CurrentAssembly.CodeBase);
      string[] Tempseps = TempPath.Split('\\');
      Tempseps = Tempseps.Skip(1).Take(Tempseps.Length - 3).ToArray();
      TempPath = string.Join<string>("\\", Tempseps.ToArray());

      TempPath = TempPath + "\\Workers\\";
      // For a type Player the file is Workers\Player_SerializerWork.cs, and an existing file with
      // that name is overwritten.
      System.IO.File.WriteAllText(TempPath + inSerializableType.Name + "_SerializerWork.cs", FinalOutput.ToString());
    }






    /// <summary>
    /// Appends the C# statements that write one field of inData to inBWriter. Each branch has to
    /// match AddFieldIntoReadFunction byte for byte, since the generated reader consumes exactly
    /// what is written here.
    /// </summary>
    public void AddFieldIntoWriteFunction(ref StringBuilder inStringBuilder, FieldInfo inFieldInfo, bool inSerialize)
    {
      Type M_Type = inFieldInfo.FieldType;
      // Any type whose full name starts with System.Collections counts as a collection, including
      // non-generic ones and dictionaries.
      bool M_IsList = M_Type.FullName.StartsWith("System.Collections");
      if (M_Type.IsArray || M_IsList)
      {

        bool M_HasSerializableAttrib = false;
        object[] M_Attribs;

        if (M_IsList)
        {
          // Single() throws InvalidOperationException unless the type has exactly one generic
          // argument, so a Dictionary<K,V> or a non-generic collection stops generation here.
          M_Attribs = M_Type.GetGenericArguments().Single().GetCustomAttributes(false);
        }
        else
        {
          M_Attribs = M_Type.GetElementType().GetCustomAttributes(false);
        }

        M_HasSerializableAttrib = M_Attribs.Any(a => a.GetType() == typeof(SerializableClass));

        if (M_HasSerializableAttrib)
        {
          string M_GenericTypeSTring;
          if (M_IsList)
          {
            M_GenericTypeSTring = M_Type.GetGenericArguments().Single().FullName;
          }
          else
          {
            M_GenericTypeSTring = M_Type.GetElementType().FullName;
          }

          // write it.
          inStringBuilder.AppendFormat("            BaseSerializer_ManagerWrapper mGr_{1} = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof({0})];\n", M_GenericTypeSTring, inFieldInfo.Name);

          // The element type's worker is borrowed once before the loop and recycled after it, so
          // the generated code needs a manager registered for that element type.
          inStringBuilder.AppendFormat("            BaseSerializerWorker<{0}> unit_{1} = (BaseSerializerWorker<{0}>)mGr_{1}.GetFreeWorker();\n", M_GenericTypeSTring, inFieldInfo.Name);

          if (M_IsList)
          {
            // Only collection types whose full name contains List get code; any other collection
            // throws at generation time.
            if (M_Type.FullName.Contains("List"))
            {
              // A null list is replaced on the source object before its count is written, so it
              // serializes as count 0 and reads back as an empty list.
              inStringBuilder.AppendFormat("            if (inData.{1} == null) inData.{1} = new List<{0}>();\n", M_GenericTypeSTring, inFieldInfo.Name);
              inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0}.Count);\n", inFieldInfo.Name);
              // No newline follows the loop header, so the next append becomes the loop's
              // single-statement body.
              inStringBuilder.AppendFormat("            for (int i = 0; i < inData.{0}.Count; i++)", inFieldInfo.Name);
            }
            else
            {
              throw new Exception("NO WRAPPER FOR THIS");

            }
          }
          else
          {
            // A null array becomes a zero-length array on the source object and is written as
            // length 0.
            inStringBuilder.AppendFormat("            if (inData.{1} == null) inData.{1} = new {0}[0];\n", M_GenericTypeSTring, inFieldInfo.Name);
            inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0}.Length);\n", inFieldInfo.Name);
            inStringBuilder.AppendFormat("            for (int i = 0; i < inData.{0}.Length; i++)", inFieldInfo.Name);
          }
          inStringBuilder.AppendFormat("unit_{0}.WriteInMemory_WithMemory(ref inBWriter,inData.{0}[i]);\n", inFieldInfo.Name);


          inStringBuilder.AppendFormat("            InternalSpringDataSerializer.RecycleWorker<{0}>(unit_{1});\n", M_GenericTypeSTring, inFieldInfo.Name);
        }
        else
        {
          // write ordinary C# type
          string needsName = inFieldInfo.Name;
          if (M_IsList)
          {
            if (M_Type.FullName.Contains("List"))
            {
              inStringBuilder.AppendFormat("            if (inData.{1} == null) inData.{1} = new List<{0}>();\n", M_Type.GetGenericArguments().Single().FullName, inFieldInfo.Name);
              inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0}.Count);\n", inFieldInfo.Name);
              inStringBuilder.AppendFormat("            for (int i = 0; i < inData.{0}.Count; i++)", inFieldInfo.Name);
            }
            else
            {
              throw new Exception("NO WRAPPER FOR THIS");

            }
          }
          else
          {
            inStringBuilder.AppendFormat("            if (inData.{1} == null) inData.{1} = new {0}[0];\n", M_Type.GetElementType().FullName, inFieldInfo.Name);
            inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0}.Length);\n", inFieldInfo.Name);
            inStringBuilder.AppendFormat("            for (int i = 0; i < inData.{0}.Length; i++)", inFieldInfo.Name);
          }
          // For a field Scores of type int[], this completes the loop as for
          // (...)inBWriter.Write(inData.Scores[i]); each element uses the BinaryWriter overload
          // for its type.
          inStringBuilder.AppendFormat("inBWriter.Write(inData.{0}[i]);\n", needsName);

        }
        return;
      }

      // A type outside System namespaces is either a nested serializable class, which is handed to
      // its own worker, or an enum; any other such type throws.
      if (M_Type.FullName.StartsWith("System") == false)
      {

        object[] M_Attribs = M_Type.GetCustomAttributes(false);

        bool M_HasSerializableAttrib = M_Attribs.Any(a => a.GetType() == typeof(SerializableClass));

        if (M_HasSerializableAttrib)
        {
          string M_GenericTypeSTring = M_Type.FullName;

          // write it.
          inStringBuilder.AppendFormat("            BaseSerializer_ManagerWrapper mGr_{1} = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof({0})];\n", M_GenericTypeSTring, inFieldInfo.Name);

          inStringBuilder.AppendFormat("            BaseSerializerWorker<{0}> unit_{1} = (BaseSerializerWorker<{0}>)mGr_{1}.GetFreeWorker();\n", M_GenericTypeSTring, inFieldInfo.Name);


          // A null nested object is replaced by a new instance before writing, so it never reads
          // back as null.
          inStringBuilder.AppendFormat("            if (inData.{1} == null) inData.{1} = new {0}();\n", M_GenericTypeSTring, inFieldInfo.Name);
          inStringBuilder.AppendFormat("            unit_{0}.WriteInMemory_WithMemory(ref inBWriter, inData.{0});\n", inFieldInfo.Name);

          inStringBuilder.AppendFormat("            InternalSpringDataSerializer.RecycleWorker<{0}>(unit_{1});\n", M_GenericTypeSTring, inFieldInfo.Name);
        }
        else
        {
          if (M_Type.IsEnum)
          {
            // Enums are cast to int and written as 4 bytes; the reader casts ReadInt32 back to the
            // enum.
            inStringBuilder.AppendFormat("            inBWriter.Write((int)inData.{0});\n", inFieldInfo.Name);
          }
          else
          {
            throw new Exception("THIS IS NOT IMPLEMENTED FOR NORMAL NON SERIALIZED CLASSES {WRITER} ");
          }
        }

        return;
      }

      if (M_Type == typeof(DateTime))
      {
        // Only Ticks is written, so the value read back through new DateTime(long) has
        // DateTimeKind.Unspecified.
        inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0}.Ticks);\n", inFieldInfo.Name);
        return;
      }

      if (M_Type == typeof(string))
      {
        // A null string is written as empty, so it reads back as an empty string, not null.
        inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0} ?? string.Empty);\n", inFieldInfo.Name);
        return;
      }

      // Write normal C# primitive type variable

      inStringBuilder.AppendFormat("            inBWriter.Write(inData.{0});\n", inFieldInfo.Name);

    }




    /// <summary>
    /// Emits the statements that fill outData from inReader, consuming the fields in the order and
    /// encoding that AddFieldIntoWriteFunction produced.
    /// </summary>
    public void AddFieldIntoReadFunction(ref StringBuilder inStringBuilder, FieldInfo inFieldInfo, bool inSerialize)
    {
      Type M_Type = inFieldInfo.FieldType;
      bool M_IsList = M_Type.FullName.StartsWith("System.Collections");
      if (M_Type.IsArray || M_IsList)
      {
        string needsName = inFieldInfo.Name;
        bool M_HasSerializableAttrib = false;
        object[] M_Attribs;


        if (M_IsList)
        {
          M_Attribs = M_Type.GetGenericArguments().Single().GetCustomAttributes(false);
        }
        else
        {
          M_Attribs = M_Type.GetElementType().GetCustomAttributes(false);
        }
        M_HasSerializableAttrib = M_Attribs.Any(a => a.GetType() == typeof(SerializableClass));

        if (M_HasSerializableAttrib)
        {
          string M_GenericTypeSTring;
          if (M_IsList)
          {
            M_GenericTypeSTring = M_Type.GetGenericArguments().Single().FullName;
          }
          else
          {
            M_GenericTypeSTring = M_Type.GetElementType().FullName;
          }

          // write it.

          inStringBuilder.AppendFormat("            BaseSerializer_ManagerWrapper mGr_{1} = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof({0})];\n", M_GenericTypeSTring, inFieldInfo.Name);

          inStringBuilder.AppendFormat("            BaseSerializerWorker<{0}> unit_{1} = (BaseSerializerWorker<{0}>)mGr_{1}.GetFreeWorker();\n", M_GenericTypeSTring, inFieldInfo.Name);

          inStringBuilder.AppendFormat("            int arrayLength{0} = inReader.ReadInt32();\n", inFieldInfo.Name);
          // Rejects a negative count, or one larger than the bytes left in the stream, before
          // allocating: with 10 bytes remaining, a count of 1000 throws EndOfStreamException. The
          // check reads BaseStream.Length and Position, so the stream has to be seekable.
          inStringBuilder.AppendFormat("            if (arrayLength{0} < 0 || arrayLength{0} > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();\n", inFieldInfo.Name);
          if (M_IsList)
          {
            if (M_Type.FullName.Contains("List"))
            {
              // The list is created with the read count as its capacity and filled with Add in the
              // loop below.
              inStringBuilder.AppendFormat("            outData.{0} = new List<{1}>(arrayLength{0});\n", inFieldInfo.Name, M_GenericTypeSTring);
            }
            else
            {
              throw new Exception("NO WRAPPER FOR THIS");

            }
          }
          else
          {
            // An array is allocated at its full length and filled by index in the loop.
            inStringBuilder.AppendFormat("            outData.{0} = new {1}[arrayLength{0}];\n", inFieldInfo.Name, M_GenericTypeSTring);
          }

          inStringBuilder.AppendFormat("            for (int i = 0; i < arrayLength{0}; i++)", inFieldInfo.Name);
          if (M_Type.FullName.Contains("List"))
          {
            inStringBuilder.AppendFormat("outData.{0}.Add(unit_{0}.ReadInMemory_WithMemory(ref inReader));\n", inFieldInfo.Name);
          }
          else
          {
            inStringBuilder.AppendFormat("outData.{0}[i] = unit_{0}.ReadInMemory_WithMemory(ref inReader);\n", inFieldInfo.Name);

          }

          inStringBuilder.AppendFormat("            InternalSpringDataSerializer.RecycleWorker<{0}>(unit_{1});\n", M_GenericTypeSTring, inFieldInfo.Name);


          return;
        }
        else
        {
          Type M_UnderLyingType;
          if (M_IsList)
          {
            M_UnderLyingType = M_Type.GetGenericArguments().Single();
          }
          else
          {
            M_UnderLyingType = M_Type.GetElementType();

          }
          inStringBuilder.AppendFormat("            int arrayLength{0} = inReader.ReadInt32();\n", inFieldInfo.Name);
          inStringBuilder.AppendFormat("            if (arrayLength{0} < 0 || arrayLength{0} > inReader.BaseStream.Length - inReader.BaseStream.Position) throw new EndOfStreamException();\n", inFieldInfo.Name);
          if (M_IsList)
          {
            if (M_Type.FullName.Contains("List"))
            {
              // Element types are written here by their short name, such as Int32, which resolves
              // through the template's using System.
              inStringBuilder.AppendFormat("            outData.{0} = new List<{1}>(arrayLength{0});\n", inFieldInfo.Name, M_UnderLyingType.Name);
            }
            else
            {
              throw new Exception("NO WRAPPER FOR THIS");

            }
          }
          else
          {
            inStringBuilder.AppendFormat("            outData.{0} = new {1}[arrayLength{0}];\n", inFieldInfo.Name, M_UnderLyingType.Name);
          }
          inStringBuilder.AppendFormat("            for (int i = 0; i < arrayLength{0}; i++)", inFieldInfo.Name);


          if (M_Type.FullName.Contains("List"))
          {
            // TYPETOFUNCSTRING supplies the reader call, such as ReadInt32 for Int32 elements; an
            // element type with no mapped BinaryReader method throws KeyNotFoundException during
            // generation.
            inStringBuilder.AppendFormat("outData.{0}.Add(inReader.{1}());\n", inFieldInfo.Name, TYPETOFUNCSTRING[M_UnderLyingType]);
          }
          else
          {
            inStringBuilder.AppendFormat("outData.{0}[i] = inReader.{1}();\n", inFieldInfo.Name, TYPETOFUNCSTRING[M_UnderLyingType]);

          }
        }


        return;
      }

      if (M_Type.FullName.StartsWith("System") == false)
      {
        object[] M_Attribs = M_Type.GetCustomAttributes(false);

        bool M_HasSerializableAttrib = M_Attribs.Any(a => a.GetType() == typeof(SerializableClass));

        if (M_HasSerializableAttrib)
        {
          string M_GenericTypeSTring = M_Type.FullName;

          // write it.

          inStringBuilder.AppendFormat("            BaseSerializer_ManagerWrapper mGr_{1} = InternalSpringDataSerializer.AllBaseSerializerManagers[typeof({0})];\n", M_GenericTypeSTring, inFieldInfo.Name);

          inStringBuilder.AppendFormat("            BaseSerializerWorker<{0}> unit_{1} = (BaseSerializerWorker<{0}>)mGr_{1}.GetFreeWorker();\n", M_GenericTypeSTring, inFieldInfo.Name);


          inStringBuilder.AppendFormat("            outData.{0} = unit_{0}.ReadInMemory_WithMemory(ref inReader);\n", inFieldInfo.Name);

          inStringBuilder.AppendFormat("            InternalSpringDataSerializer.RecycleWorker<{0}>(unit_{1});\n", M_GenericTypeSTring, inFieldInfo.Name);
        }
        else
        {
          if (M_Type.IsEnum)
          {
            // The enum's short name has to resolve from the template's usings and its Workers
            // namespace for the generated file to compile.
            inStringBuilder.AppendFormat("            outData.{0} = ({1})inReader.ReadInt32();\n", inFieldInfo.Name, M_Type.Name);
          }
          else
          {
            throw new Exception("THIS IS NOT IMPLEMENTED FOR NORMAL NON SERIALIZED CLASSES {READER}");
          }
        }

        return;
      }

      if (M_Type == typeof(DateTime))
      {
        // Rebuilds the value from the Ticks that the writer stored.
        inStringBuilder.AppendFormat("            outData.{0} = new DateTime(inReader.ReadInt64());\n", inFieldInfo.Name);
        return;
      }


      // Everything else reads through TYPETOFUNCSTRING, including strings, which map to
      // ReadString; a type with no mapped method throws KeyNotFoundException during generation.
      inStringBuilder.AppendFormat("            outData.{0} = inReader.{1}();\n", inFieldInfo.Name, TYPETOFUNCSTRING[M_Type]);

    }
  }
}
