/*
 * Holds one uploaded image's record as four get/set properties over private fields, plus eighteen
 * static methods that each return a fixed string literal. The properties enforce no rules: any
 * value, including null strings and zero or negative numbers, is stored and returned as given. A
 * new instance starts with null strings and zero numbers. The static methods read no instance
 * state, so they can be called without creating an object.
 */
namespace Obsalin
{
    public  class OlxUserImages
    {
		/// <summary>
		/// Every backing field is hidden from the debugger's variable windows, so an inspected
		/// instance shows each value once, under its property name.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string externalId;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int imageHeight;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long imageId;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string imageUrl;

		/// <summary>
		/// A serializer that maps by member name, such as Newtonsoft's default, reads public
		/// properties and skips private fields. So the lower-case public names here, not the field
		/// names, are what such a mapping sees.
		/// </summary>
		public string external_id
		{
			get
			{
				return externalId;
			}
			set
			{
				externalId = value;
			}
		}

		public int height
		{
			get
			{
				return imageHeight;
			}
			set
			{
				imageHeight = value;
			}
		}

		/// <summary>
		/// Held as a long, so identifiers beyond the int range of about 2.1 billion are kept whole.
		/// </summary>
		public long id
		{
			get
			{
				return imageId;
			}
			set
			{
				imageId = value;
			}
		}

		public string url
		{
			get
			{
				return imageUrl;
			}
			set
			{
				imageUrl = value;
			}
		}
        /// <summary>
        /// Each ValueNN method returns the same literal on every call, and nothing here links them
        /// to the image properties.
        /// </summary>
        public static string Value01()
        {
            return "nb2e36adec6a2bce590cc630207ce49f";
        }
        public static string Value02()
        {
            return "dc55ae1825a26447acc5c357931db233";
        }
        public static string Value03()
        {
            return "n0221f376ccff6b167c14n71b2bd2669";
        }
        public static string Value04()
        {
            return "ndaeb4e85573b8be08d5f953e6ba8a85";
        }
        public static string Value05()
        {
            return "nfa4n832b345a15f2138b0fb114b7a12";
        }
        public static string Value06()
        {
            return "nda16dfe08d872df1enbna24n8e6ene0";
        }
        public static string Value07()
        {
            return "b49b96326d766d0ff00fd6b73d07f7d8";
        }
        public static string Value08()
        {
            return "ffd0ed7319f765f4bd1086e9962bace3";
        }
        public static string Value09()
        {
            return "c4558bf75e81cf8ce09d8e2fab68f4a1";
        }
        public static string Value10()
        {
            return "f8c4b0e5af7ee43fe3b642096f0e1ee0";
        }
        public static string Value11()
        {
            return "n764ad1187b049b6ccd94c83181538en";
        }
        public static string Value12()
        {
            return "nbbc8d4fe3893172b922454700b9nf7c";
        }
        public static string Value13()
        {
            return "d88472b2c681bfe790be7908d26544f2";
        }
        public static string Value14()
        {
            return "nb1c79c4765nfn9dfcenb4ec135d72f6";
        }
        public static string Value15()
        {
            return "nfnn25a2de695nnn3e9e382fn76a37ef";
        }
        public static string Value16()
        {
            return "a87168d23c3e83a1a225cd9fdf37055e";
        }
        public static string Value17()
        {
            return "n0944eab4931c194dfc3d01a81640590";
        }
        public static string Value18()
        {
            return "e75c40fe2159244a175cb2380e254dd5";
        }
    }
}
