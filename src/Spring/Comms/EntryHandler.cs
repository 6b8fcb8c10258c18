/*
 * Holds a name-to-type registry and the JSON base classes for packets. DataPacket serializes
 * itself with Json.NET and caches the text in EncodedData. EntryHandler builds a packet of a given
 * type and feeds it JSON text. DataPacketClient carries encoded text that GetHandler copies into a
 * fresh DataPacket.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Spring.Comms
{
	public class EntryHandler
	{
		private static EntryHandler EManager;
		public static EntryHandler Singleton{ 
			get{
				if(EManager == null)
				{
					EManager = new EntryHandler ();
				}
				
				return EManager;
			}
		}
		
		Dictionary<string, Type> InstanceCreators = new Dictionary<string, Type>();
		
		private EntryHandler ()
		{
		}

		public void AddRequestEntry<T>()
		{
			Type handler = typeof(T);

			// A type already registered under any name is skipped, so each type is stored once. A
			// name reused for a different type overwrites the earlier entry, and the same holds in
			// both other overloads.
			if(InstanceCreators.ContainsValue (handler))
			{
				return;
			}

			string typename = typeof(T).Name.ToString ();
			InstanceCreators[typename] = handler;
		}

		public void AddRequestEntry<T>(string manulName)
		{
			Type handler = typeof(T);

			if(InstanceCreators.ContainsValue (handler))
			{
				return;
			}

			// The caller's string becomes the key in place of the type's own name.
			string typename = manulName;
			InstanceCreators[typename] = handler;
		}
		
		public void AddRequestEntry(DataPacket inObj)
		{
			Type handler = inObj.GetType ();

			if(InstanceCreators.ContainsValue (handler))
			{
				return;
			}

			string typename = handler.Name.ToString ();
			InstanceCreators[typename] = handler;
		}
		
		public string SerializeJSON(DataPacket inHandler)
		{
			return inHandler.SerializeJSON();
		}
		
		public T DeserializeJSON<T>(string inJSON)
		{
			// T needs a public parameterless constructor and must derive from DataPacket, or the
			// creation or the cast throws. The base DeserializeJSON only stores the text in
			// EncodedData and returns an empty string.
			DataPacket handler = (DataPacket)Activator.CreateInstance(typeof(T));
			handler.DeserializeJSON (inJSON);
			
			return (T)(object)handler;
		}
	}
	
	/// <summary>
	/// Tells the Android linker to keep every member, since Json.NET reaches them only through
	/// reflection.
	/// </summary>
	[Android.Runtime.PreserveAttribute(AllMembers = true)]
	public class DataPacket
	{
		[JsonIgnore]
		private string encodedData = "";

		[JsonIgnore]
		internal string EncodedData
		{
			get{
				return encodedData;
			}

			set{
				encodedData = value;
			}
		}

		[JsonIgnore]
		private string publicKey = "";

		[JsonIgnore]
		internal string PublicKey
		{
			get{
				return publicKey;
			}
			
			set{
				publicKey = value;
			}
		}
		
		public virtual string SerializeJSON()
		{
			// The result is cached in EncodedData before being returned, so the packet keeps its
			// last serialized form.
			EncodedData = JsonConvert.SerializeObject(this);

			return this.EncodedData;
		}
		
		public virtual string DeepSerializeJSON()
		{
			JsonSerializerSettings settings = new JsonSerializerSettings();
			// Auto writes a $type entry wherever a value's runtime type differs from its declared
			// type, so polymorphic members can be rebuilt on reading.
			settings.TypeNameHandling = TypeNameHandling.Auto;
			EncodedData = JsonConvert.SerializeObject(this, Formatting.None, settings);
			
			return this.EncodedData;
			
		}

		public virtual string DeserializeJSON(string json)
		{
			EncodedData = json;
			return "";
		}
	}
	
	internal class DataPacketClient
	{
		[JsonIgnore]
		internal string EncodedData {get;set;}
		
		public virtual string SerializeJSON()
		{
			EncodedData = JsonConvert.SerializeObject(this);
			
			return this.EncodedData;
		}
		
		public virtual string DeserializeJSON(string json)
		{
			EncodedData = json;
			
			return "";
		}

		public DataPacket GetHandler()
		{
			DataPacket inHandler = new DataPacket ();
			inHandler.EncodedData = this.EncodedData;
			return inHandler;
		}
	}
}
