/*
 * Plain data shapes for request and response bodies, plus fixed tables of string codes. They carry
 * no behaviour beyond their auto-properties.
 */
using Newtonsoft.Json;

namespace Spring.Comms
{
		/// <summary>
		/// Preserved for the Android linker so that serializers can still find these members
		/// through reflection.
		/// </summary>
		[Android.Runtime.PreserveAttribute(AllMembers = true)]
		public class DefaultResponse
		{
				public DefaultResponse ()
				{
				}

				public byte[] Res { get; set; }
		}

		[Android.Runtime.PreserveAttribute(AllMembers = true)]
		public class PushResponse
		{
			public string Res { get; set; }
			public string Hdr { get; set; }
		}

		/// <summary>
		/// GameRequest, CrossDomain and MetaCancel each declare DefaultResponse as their answer
		/// type through IReturn.
		/// </summary>
		public class GameRequest:IReturn<DefaultResponse>
		{
			public string V { get; set; }

			public string PK { get; set; }

			public string EReq { get; set; }

			public string EData { get; set; }
		}

		public class CrossDomain:IReturn<DefaultResponse>
		{
			public CrossDomain()
			{
			}
		}

		public class MetaCancel:IReturn<DefaultResponse>
		{
			public string Name { get; set; }
		}

		public class PIXPACKAGETYPE
		{
            public PIXPACKAGETYPE()
            {
            }
            
			/// <summary>
			/// These codes are strings, not numbers, and are internal, so only this assembly can
			/// compare against them.
			/// </summary>
			internal static readonly string USER_PACKAGE = "1";
			internal static readonly string SERVER_PROCESS_PACKAGE = "2";
			internal static readonly string SERVER_PROCESS_PACKAGE_RESPONSE = "3";
			internal static readonly string SERVER_MSG = "4";
		}

		public class PixRequest {
			public string SID {get; set;}
			public string RType {get; set;}
			public string PLO {get; set;}
			public string RID {get; set;}
		}

		public class PIXRequestType
		{
			public PIXRequestType()
			{}

			/// <summary>
			/// Unlike the package codes, these are public and can be used outside the assembly.
			/// </summary>
			public static readonly string Add_Pix_Friend = "1";
			public static readonly string Remove_Pix_Friend = "2";
		}
}
