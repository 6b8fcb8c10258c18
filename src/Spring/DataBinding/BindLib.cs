/*
 * Drives code generation for an assembly. It first fills DataBindingObject.TYPETOFUNCSTRING from
 * BinaryReader's methods. It then writes a serializer worker source file for each type carrying
 * the SerializableClass attribute. Finally it rewrites a Program.cs found from the assembly's
 * location so that it registers a manager for each such type. The registration lines are collected
 * in one StringBuilder while types are processed, then inserted in a single pass afterwards.
 */
using System;
using System.Linq;
using System.Text;
using Spring.DataBinding;
using System.IO;
using System.Reflection;

namespace Spring.DataBinding
{
  public class BindLib
  {
    public static void ParseBinaryReadersForMethods()
    {
      MethodInfo[] AllMethods = typeof(BinaryReader).GetMethods();
      // first extract all Read functions.

      foreach (MethodInfo Minf in AllMethods)
      {
        string MethodName = Minf.Name;
        // Read7BitEncodedInt(64) are public since .NET 5 and return Int32/Int64 too, but they do
        // not read what BinaryWriter.Write(int/long) writes.
        if (MethodName.Contains("Read") && MethodName.Length > 4 && MethodName.Contains("7Bit") == false)
        {
          Type MT = Minf.ReturnType;
          if (MT != null)
          {
            // Keyed by return type, so a later method with the same return type overwrites an
            // earlier one; for example, int ends up mapped to ReadInt32.
            DataBindingObject.TYPETOFUNCSTRING[MT] = MethodName;
          }
        }
      }

    }

    public static void DumpSerializableClass(Assembly inAssembly)
    {
      // So that's how the serializable class starts, first it loads the assembly, then looks for serializable attributes

      /*
       loop through assemblies and parse and look for serializable attributes, if found, create the appropriate file
       */
      StringBuilder toPrintOut = new StringBuilder();
      // Must run before any worker is generated, because the reader emitter looks up read method
      // names in this map.
      ParseBinaryReadersForMethods();
      Assembly M_Assembly = inAssembly;
      bool M_FoundOne = false;
      foreach (Type T in M_Assembly.GetTypes())
      {
        object[] Attribs = T.GetCustomAttributes(false);
        PropertyInfo[] PInfo = T.GetProperties();
        Console.WriteLine("Finding SerializableClass for {0}", T.Name);
        // The attribute's type is compared exactly, so an attribute derived from SerializableClass
        // does not count.
        bool M_HasSerializableAttrib = Attribs.Any(a => a.GetType() == typeof(SerializableClass));
        if (M_HasSerializableAttrib)
        {
          string stringToPrint = "PROCESS SERIALIZABLE for the {0} class ";
          Console.WriteLine(stringToPrint, T.Name);
          DataBindingObject M_DataBindingObject = new DataBindingObject();
          M_FoundOne = true;
          M_DataBindingObject.CurrentAssembly = inAssembly;
          M_DataBindingObject.CreateAndDumpSerializableFile(T);
          // For a type Game.Player this appends a line that maps typeof(Game.Player) to a
          // BaseSerializer_Manager of Player_SerializerWork.
          toPrintOut.AppendFormat(
            "            InternalSpringDataSerializer.AllBaseSerializerManagers[typeof({0})] = (new BaseSerializer_Manager<{1}_SerializerWork>().Initialize());\n", T.FullName, T.Name);

        }
      }
      // Program.cs is left untouched when no type carries the attribute.
      if (M_FoundOne)
      {
        GenerateInitializationParams(inAssembly, toPrintOut);
      }
    }

    public static void GenerateInitializationParams(Assembly inAssembly, StringBuilder toPrintOut)
    {
      string TempPath = System.IO.Path.GetDirectoryName(inAssembly.CodeBase);
      string[] Tempseps = TempPath.Split('\\');
      // Drops the first path segment and the last two: a\b\c\d\e has 5 parts, Skip(1) leaves b
      // through e, and Take(2) keeps b and c.
      Tempseps = Tempseps.Skip(1).Take(Tempseps.Length - 3).ToArray();
      TempPath = string.Join<string>("\\", Tempseps.ToArray());


      TempPath = TempPath + "\\Program.cs";

      StringBuilder FinalString = new StringBuilder();


      string[] Lines = System.IO.File.ReadAllLines(TempPath);

      foreach (string Line in Lines)
      {
        // Old registration lines are dropped wherever they appear, and the marker line is kept, so
        // a rerun replaces the block instead of duplicating it.
        if (Line.Contains("InternalSpringDataSerializer.AllBaseSerializerManagers") == false)
        {
          FinalString.AppendLine(Line);
        }



        // New registrations go right after the marker line; a file without the marker loses its
        // old registration lines and gets no new ones.
        if (Line.Contains("//{AUTOGENERATE}"))
        {
          FinalString.Append(toPrintOut.ToString());
        }



      }

      System.IO.File.WriteAllText(TempPath, FinalString.ToString());
    }

  }


}
