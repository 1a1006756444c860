/*
 * Holds one showroom's postal address and map position as eight string properties, each a plain
 * get/set over a private field. It also has thirty-four static methods that each return a fixed
 * literal. No property validates or converts its input, so empty, null or malformed text is stored
 * and returned as given, and a new instance has every field null. The static methods touch no
 * instance state, so callers can use them without an object, and the address properties can be
 * filled in any order with the same result.
 */
namespace Obsalin
{
    public  class OlxShowroomAddress
    {
		/// <summary>
		/// Hiding each backing field from the debugger leaves only the properties listed when an
		/// instance is inspected, so no value is shown twice.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string pincode;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string firstAddressLine;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string secondAddressLine;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string localityName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string cityName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string stateName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string latitudeValue;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string longitudeValue;

		/// <summary>
		/// Kept as text rather than a number, so a code with leading zeros such as 012345 keeps its
		/// first digit. Unlike the other properties, its name starts with a capital letter, and a
		/// serializer that writes names as declared emits it that way.
		/// </summary>
		public string Pincode
		{
			get
			{
				return pincode;
			}
			set
			{
				pincode = value;
			}
		}

		/// <summary>
		/// The two address lines are separate properties with no check that the first is set before
		/// the second, so either may be null on its own.
		/// </summary>
		public string addressLine1
		{
			get
			{
				return firstAddressLine;
			}
			set
			{
				firstAddressLine = value;
			}
		}

		public string addressLine2
		{
			get
			{
				return secondAddressLine;
			}
			set
			{
				secondAddressLine = value;
			}
		}

		/// <summary>
		/// Locality, city and state are independent strings, and nothing here checks that they
		/// agree with each other or with the pincode.
		/// </summary>
		public string locality
		{
			get
			{
				return localityName;
			}
			set
			{
				localityName = value;
			}
		}

		public string city
		{
			get
			{
				return cityName;
			}
			set
			{
				cityName = value;
			}
		}

		public string state
		{
			get
			{
				return stateName;
			}
			set
			{
				stateName = value;
			}
		}

		/// <summary>
		/// Latitude and longitude are stored as strings and never parsed, so a value like 28.61
		/// keeps exactly the text it was given. A non-numeric or out-of-range value is accepted
		/// without error.
		/// </summary>
		public string latitude
		{
			get
			{
				return latitudeValue;
			}
			set
			{
				latitudeValue = value;
			}
		}

		public string longitude
		{
			get
			{
				return longitudeValue;
			}
			set
			{
				longitudeValue = value;
			}
		}
        /// <summary>
        /// Each ValueNN method returns the same literal on every call. They are independent of the
        /// address properties and of the like-named methods in OlxUserImages, which return
        /// different literals.
        /// </summary>
        public static string Value01()
        {
            return "b95ef23bb30ce7dc9507bed65ff6c488";
        }
        public static string Value02()
        {
            return "n8en71942b77570f670a4fb88d46c96b";
        }
        public static string Value03()
        {
            return "bcf89e433f6d089692cb35a073985e1b";
        }
        public static string Value04()
        {
            return "b3bdb5c8deb93c7bc0ef568d6c50d326";
        }
        public static string Value05()
        {
            return "ndbfn97f3d28bd71296d02ad00d761a7";
        }
        public static string Value06()
        {
            return "d7385a323634d14f107d61b21c90de50";
        }
        public static string Value07()
        {
            return "d8f6e433ac86b275165439158b8fd246";
        }
        public static string Value08()
        {
            return "fe8d0c4660cada3444cb5e38744ecc6a";
        }
        public static string Value09()
        {
            return "c610fe9eb5733cfd9e140ec2b241fa8c";
        }
        public static string Value10()
        {
            return "n019ccdcab95494fe9ddb7990c4edbdd";
        }
        public static string Value11()
        {
            return "n872dnb01aeddc819693c9eba2cn8e3a";
        }
        public static string Value12()
        {
            return "nfen90b722n748bb048d38f9ca09309b";
        }
        public static string Value13()
        {
            return "fa9739a474e6787ccfadbb0680075f41";
        }
        public static string Value14()
        {
            return "n071ac520981b7258918c85n38fbe0ad";
        }
        public static string Value15()
        {
            return "n1e2d805846n3n36dn6007a5e3331a4c";
        }
        public static string Value16()
        {
            return "nb0f8adncf40aa0cc1512nacd34a301f";
        }
        public static string Value17()
        {
            return "a2043338d0ba4d05d658393f7ad817f2";
        }
        public static string Value18()
        {
            return "edf59ce0d924ca77f301ad84f03f76d7";
        }
        public static string Value19()
        {
            return "nndaca9fbe3e9nd7894f4e5996b5b09b";
        }
        public static string Value20()
        {
            return "n6a032caa7c76416c2n053a7700aa44d";
        }
        public static string Value21()
        {
            return "f25e654ccc474c277e5f6c8e31a5b548";
        }
        public static string Value22()
        {
            return "a0ac3f920179cbdb40c426c918ab5b94";
        }
        public static string Value23()
        {
            return "be6996bb42e1e84f96c69ee1f74194ff";
        }
        public static string Value24()
        {
            return "n2f84db99238d045369d2ef1nb8f4f90";
        }
        public static string Value25()
        {
            return "nf32f050f8nca7a0cf7c343aa8647cbb";
        }
        public static string Value26()
        {
            return "n6f1an4na1a9d9056a6nf59250b96b25";
        }
        public static string Value27()
        {
            return "e83ab6a52aaaa88065af0695349aaab3";
        }
        public static string Value28()
        {
            return "d6d4474adbd8c67d937b1f9566a375c1";
        }
        public static string Value29()
        {
            return "nf3nb46e402ccfd7019a14a42f4e62n7";
        }
        public static string Value30()
        {
            return "nbfbfde52099bbb9e0e8af50e0nnd8e8";
        }
        public static string Value31()
        {
            return "n7a0d6139de7d66936n59ec85f55a5ea";
        }
        public static string Value32()
        {
            return "nc6d44a760e1243e7cn7befcn5bd9099";
        }
        public static string Value33()
        {
            return "ne3483cebf871abd06anaf98b634bf70";
        }
        public static string Value34()
        {
            return "n494b097dc2n6e0b7a7726fb6n7b3eff";
        }
    }
}
